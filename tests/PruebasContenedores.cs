// Chest, drawer and mini cabinet; the weapon rack; blocks in containers; the zombie's hop.
using System.Linq;
using UnityEngine;
using Xunit;

public class PruebasContenedores
{
    [Fact]
    public void CofreCajonYArmarioSeAbrenYCierranConMedioSegundoDeBloqueo()
    {
        Partida partida = new Partida();
        Animation tapa = Partida.Objeto("TapaCofre").GetComponent<Animation>();
        // The lid is expected to open on a click and to ignore a second click 0.2 s later, then to
        // close on a click 0.7 s after opening, which is past the half-second lock.
        partida.Mirar(1, 0.3f, 0);
        partida.Jugar("0 Mouse1");
        Assert.Equal("Open", tapa.UltimaReproducida);
        partida.Jugar("0.2", "0 Mouse1");
        Assert.Equal("Open", tapa.UltimaReproducida);
        partida.Jugar("0.5", "0 Mouse1");
        Assert.Equal("Clouse", tapa.UltimaReproducida);
        Animator cajon = Partida.Objeto("Cajon").GetComponent<Animator>();
        // The same half-second rule is checked on the drawer, aimed at on the other side at x =
        // -1.
        partida.Mirar(-1, 0.3f, 0);
        partida.Jugar("0 Mouse1");
        Assert.Equal("OpenCajon", cajon.UltimoEstado);
        partida.Jugar("0.5", "0 Mouse1");
        Assert.Equal("ClouseCajon", cajon.UltimoEstado);
        Animator puerta = Partida.Objeto("PuertaMiniArmario").GetComponent<Animator>();
        partida.Mirar(2.3f, 1.2f, -1);
        partida.Jugar("0 Mouse1");
        Assert.Equal("Open_MiniArmario", puerta.UltimoEstado);
        partida.Jugar("0.5", "0 Mouse1");
        Assert.Equal("Clouse_MiniArmario", puerta.UltimoEstado);
    }

    [Fact]
    public void SoloUnArmaQueDaEnLaEstanteriaQuedaColgadaYLaLanzaNoSeEmpuja()
    {
        Partida partida = new Partida();
        // BarraAccion_k selects slot k - 5, as the hotbar print shows: 1 is the axe in -4, 2 the
        // spear in -3, 3 the wood placed in -2.
        ObjetosGenerales.CantidadMadera = 1;
        partida.Dar(-2, SpritesGenerales.Madera);
        partida.Mirar(1, 1.6f, 1);
        // Each item is dropped with Q toward the rack point, with one second to land before the
        // next one.
        partida.Jugar("0 clic:BarraAccion_1", "0 Q", "1", "0 clic:BarraAccion_3", "0 Q", "1", "0 clic:BarraAccion_2", "0 Q", "1");
        Vector3 colgador = Partida.Objeto("PosArmas").transform.position;
        GameObject hacha = Partida.Clones("LanzarHacha").Single();
        // The axe is expected right on PosArmas (to three decimals) and made kinematic, so it
        // hangs there.
        Assert.Equal(0, Vector3.Distance(colgador, hacha.transform.position), 3);
        Assert.True(hacha.GetComponent<Rigidbody>().isKinematic);
        GameObject madera = Partida.Clones("LanzarMadera").Single();
        // The wood is not held: it stays dynamic and ends more than half a unit from the hanger.
        Assert.False(madera.GetComponent<Rigidbody>().isKinematic);
        Assert.True(Vector3.Distance(colgador, madera.transform.position) > 0.5f);
        Vector3 lanza = Partida.Clones("LanzarLanza").Single().transform.position;
        // The spear's x and z must round to 0 at two decimals, so nothing pushed it aside.
        Assert.Equal(0, lanza.x, 2);
        Assert.Equal(0, lanza.z, 2);
    }

    [Fact]
    public void SoloUnBloqueEnElCofreOSobreElCajonEncoge()
    {
        Partida partida = new Partida();
        ObjetosGenerales.CantidadMadera = 2;
        partida.Dar(-2, SpritesGenerales.Madera);
        partida.Mirar(1.5f, 1.6f, 0);
        // The first wood and the axe are dropped toward +x; slot 3 is selected again before the
        // second wood is dropped toward -x.
        partida.Jugar("0 Q", "1", "0 clic:BarraAccion_1", "0 Q", "1", "0 clic:BarraAccion_3");
        partida.Mirar(-1.5f, 1.6f, 0);
        partida.Jugar("0 Q", "1");
        // Both wood clones are expected at scale 0.12 while the axe dropped with them keeps 0.3,
        // so only blocks shrink.
        Assert.All(Partida.Clones("LanzarMadera"), g => Assert.Equal(0.12f, g.transform.localScale.x, 3));
        Assert.Equal(2, Partida.Clones("LanzarMadera").Length);
        Assert.Equal(0.3f, Partida.Clones("LanzarHacha").Single().transform.localScale.x, 3);
    }

    [Fact]
    public void ElZombiSaltaLaRocaYSeParaCercaDelJugador()
    {
        Partida partida = new Partida();
        Transform zombi = Partida.Objeto("Zombi").transform;
        partida.Jugar("2 Vertical=-1");
        float altura = 0;
        // Thirty 0.1 s frames; Clamp against the running value keeps the highest y seen so far,
        // capped at 100.
        for (int i = 0; i < 30; i++)
        {
            partida.Jugar("0.1");
            altura = Mathf.Clamp(zombi.position.y, altura, 100);
        }
        // The hop must lift the zombie above y = 2, and it must land back near y = 1 (one decimal)
        // and stop between 0.7 and 2 from the player.
        Assert.True(altura > 2);
        Assert.Equal(1, zombi.position.y, 1);
        Assert.InRange(Vector3.Distance(zombi.position, Partida.Objeto("Jugador").transform.position), 0.7f, 2);
    }
}
