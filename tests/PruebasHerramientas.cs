// Tools and items: chopping with the axe and the pickaxe, dropping with Q, picking up with F and
// throwing the spear.
using System.Linq;
using UnityEngine;
using Xunit;

public class PruebasHerramientas
{
    [Fact]
    public void ElHachaTalaUnArbolQueEncogeVuelaAlJugadorYCuentaComoMadera()
    {
        Partida partida = new Partida();
        partida.Jugar("0 clic:BarraAccion_1");
        // The axe hits the first tree; 0.6 s later the tree has shrunk to 0.1, and one second
        // after that it is gone and counted.
        partida.Mirar(-2, 1.6f, 2);
        partida.Jugar("0 Mouse0", "0.6");
        Assert.Equal(0.1f, Partida.Objeto("Arbol_1").transform.localScale.x, 3);
        partida.Jugar("1");
        Assert.Null(Partida.Objeto("Arbol_1"));
        Assert.Equal("Madera 1", partida.Casilla(-2));
        partida.Mirar(-2, 1.6f, -2);
        // The second tree's wood stacks in slot -2 as "Madera 2" and slot -1 stays empty.
        partida.Jugar("0 Mouse0", "1.5");
        Assert.Null(Partida.Objeto("Arbol_2"));
        Assert.Equal("Madera 2", partida.Casilla(-2));
        Assert.Equal("Null", partida.Casilla(-1));
    }

    [Fact]
    public void ElPicoDeMaderaPicaElHierro()
    {
        Partida partida = new Partida();
        // BarraAccion_4 selects slot -1, where the wooden pickaxe is placed.
        partida.Dar(-1, SpritesGenerales.PicoMadera);
        partida.Jugar("0 clic:BarraAccion_4");
        partida.Mirar(-2.6f, 1.6f, -1);
        partida.Jugar("0 Mouse0", "1.5");
        Assert.Null(Partida.Objeto("Hierro"));
        // The iron goes to slot -2, the first empty slot after the axe and the spear.
        Assert.Equal("Iron 1", partida.Casilla(-2));
    }

    [Fact]
    public void UnGolpeSoloDaUnaVezPorSegundo()
    {
        Partida partida = new Partida();
        partida.Jugar("0 clic:BarraAccion_1");
        partida.Mirar(-2, 1.6f, 2);
        partida.Jugar("0 Mouse0", "0.6");
        // The turn takes only 0.2 s, so the second swing comes about 0.8 s after the first, under
        // the one-second cooldown, and the second tree must stay alive.
        partida.Mirar(-2, 1.6f, -2, 0.2f);
        partida.Jugar("0 Mouse0", "1.5");
        Assert.False(Partida.Objeto("Arbol_2").GetComponent<Madera>().Muerto);
        Assert.Equal(1, ObjetosGenerales.CantidadMadera);
    }

    [Fact]
    public void LaQSueltaUnoDelMontonYElUltimoVaciaLaCasillaOSueltaLaHerramienta()
    {
        Partida partida = new Partida();
        ObjetosGenerales.CantidadMadera = 2;
        partida.Dar(-2, SpritesGenerales.Madera);
        partida.Mirar(0, 1.6f, -5);
        // The dropped wood must land between z = -2.5 and -1 and rest low, with y between 0.14 and
        // 0.2.
        partida.Jugar("0 Q", "2");
        Assert.Equal("Madera 1", partida.Casilla(-2));
        Vector3 suelto = Partida.Clones("LanzarMadera").Single().transform.position;
        Assert.InRange(suelto.z, -2.5f, -1);
        Assert.InRange(suelto.y, 0.14f, 0.2f);
        partida.Jugar("0 Q", "0.1");
        Assert.Equal("Null", partida.Casilla(-2));
        Assert.Equal(2, Partida.Clones("LanzarMadera").Length);
        // Dropping the selected axe empties slot -4 and leaves one axe clone.
        partida.Jugar("0 clic:BarraAccion_1", "0 Q", "0.1");
        Assert.Equal("Null", partida.Casilla(-4));
        Assert.Single(Partida.Clones("LanzarHacha"));
    }

    [Fact]
    public void LaFRecogeLoSueltoPrimeroConSpriteDespuesSoloLaCuentaYLasHerramientasAlPrimerHueco()
    {
        Partida partida = new Partida();
        ObjetosGenerales.CantidadMadera = 2;
        partida.Dar(-2, SpritesGenerales.Madera);
        partida.Mirar(0, 1.6f, -5);
        // Both wood and the axe are dropped, which empties slots -2 and -4 while the spear stays
        // in -3.
        partida.Jugar("0 Q", "0.5", "0 Q", "2", "0 clic:BarraAccion_1", "0 Q", "2");
        Assert.Equal("Null", partida.Casilla(-2));
        partida.Mirar(Partida.Clones("LanzarMadera")[0]);
        partida.Jugar("0 F", "0.1");
        // The first wood goes to -4, the first empty slot, with its sprite; the second only raises
        // that count to 2 and leaves -2 empty.
        Assert.Equal("Madera 1", partida.Casilla(-4));
        partida.Mirar(Partida.Clones("LanzarMadera")[0]);
        partida.Jugar("0 F", "0.1");
        Assert.Equal("Madera 2", partida.Casilla(-4));
        Assert.Equal("Null", partida.Casilla(-2));
        partida.Mirar(Partida.Clones("LanzarHacha")[0]);
        partida.Jugar("0 F", "0.1");
        // The axe takes -2, now the first empty slot.
        Assert.Equal("Hacha", partida.Casilla(-2));
    }

    [Fact]
    public void LaLanzaVuelaSinPararseEnElJugadorNiEnLosTriggersSeClavaYSeRecoge()
    {
        Partida partida = new Partida();
        // VerticalRotate=-5 for one second tilts the view 20 degrees down at 4 degrees per unit;
        // after the throw and one second no flying spear is left.
        partida.Jugar("0 clic:BarraAccion_2", "1 VerticalRotate=-5", "0 Mouse0", "1");
        Assert.Empty(Partida.Clones("LanzaVoladora"));
        Vector3 clavada = Partida.Clones("LanzarLanza").Single().transform.position;
        // The spear is expected stuck between z = 1.5 and 2 and its slot -3 empty until F picks it
        // up.
        Assert.InRange(clavada.z, 1.5f, 2);
        Assert.Equal("Null", partida.Casilla(-3));
        partida.Jugar("0 F", "0.1");
        Assert.Equal("Lanza", partida.Casilla(-3));
        // Thrown over the chest it passes the trigger above it and sticks on the chest's far side.
        partida.Jugar("1 HorizontalRotate=22.5", "0 Mouse0", "1");
        Assert.InRange(Partida.Clones("LanzarLanza").Single().transform.position.x, 1.5f, 2.1f);
    }
}
