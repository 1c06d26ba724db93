// The hotbar and the inventory: selecting, the HUD cells, opening, swapping, counts and the
// first-empty-slot cursor.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PruebasInventario
{
    [Fact]
    public void LaRuedaYLasCeldasEligenLaCasillaYLasCeldasCopianLaBarra()
    {
        Partida partida = new Partida();
        // Partida sets CuadroPrincipal to 3, so the third hotbar cell carries the star.
        Assert.Contains("hotbar: Hacha | Lanza | *Null | Null | Null", partida.Jugar("0"));
        // Each downward notch moves one cell right: from 3 to 4, to 5, then wrapping to 1; one
        // notch up from 1 wraps back to 5.
        partida.Jugar("0 Mouse_ScrollWheel=-1", "0 Mouse_ScrollWheel=-1", "0 Mouse_ScrollWheel=-1");
        Assert.Equal(1, ObjetoSeleccionado.CuadroPrincipal);
        partida.Jugar("0 Mouse_ScrollWheel=1");
        Assert.Equal(5, ObjetoSeleccionado.CuadroPrincipal);
        Assert.Contains("hotbar: *Hacha | Lanza", partida.Jugar("0 clic:BarraAccion_1"));
    }

    [Fact]
    public void LaEAbreYCierraElInventarioConDosSegundosDeEspera()
    {
        Partida partida = new Partida();
        // At the start, E is pressed before the two-second wait has passed, so the inventory stays
        // closed.
        Assert.Contains("inventory: closed", partida.Jugar("0 E"));
        Assert.Contains("slots: -4 Hacha | -3 Lanza | -2 Null", partida.Jugar("2", "0 E"));
        // One second after opening, E does not close it, and 22.5 units of turn leave the yaw at
        // 0, so the view is held still while the inventory is open.
        string abierto = partida.Jugar("1 HorizontalRotate=22.5", "0 E");
        Assert.Contains("yaw 0", abierto);
        Assert.DoesNotContain("inventory: closed", abierto);
        // Two seconds after opening, E closes it.
        Assert.Contains("inventory: closed", partida.Jugar("1", "0 E"));
    }

    [Fact]
    public void DosClicsIntercambianLasCasillas()
    {
        Partida partida = new Partida();
        // Clicking -4 and then 5 swaps them: the axe moves to slot 5 and -4 becomes the first
        // empty slot, which the ObjetoNull cursor then points to.
        string pantalla = partida.Jugar("2", "0 E", "0 clic:Cuadro_-4", "0 clic:Cuadro_5", "0");
        Assert.Contains("hotbar: Null | Lanza", pantalla);
        Assert.Contains("| 5 Hacha |", pantalla);
        Assert.Same(Partida.Objeto("Cuadro_-4").GetComponent<Image>(), CuadrosGenerales.ObjetoNull);
        // The second swap, made after a 0.3 s wait, moves the axe into -3 and the spear into 5.
        pantalla = partida.Jugar("0.3", "0 clic:Cuadro_5", "0 clic:Cuadro_-3", "0");
        Assert.Contains("| -3 Hacha |", pantalla);
        Assert.Contains("| 5 Lanza |", pantalla);
    }

    [Fact]
    public void ElNumeroDeCadaCasillaSigueASuSprite()
    {
        Partida partida = new Partida();
        ObjetosGenerales.CantidadMadera = 3;
        ObjetosGenerales.CantidadIron = 4;
        ObjetosGenerales.CantidadTablon = 5;
        ObjetosGenerales.CantidadPalos = 6;
        partida.Dar(-2, SpritesGenerales.Madera);
        partida.Dar(-1, SpritesGenerales.Iron);
        partida.Dar(0, SpritesGenerales.Tablon);
        partida.Dar(1, SpritesGenerales.Palo);
        // Each count is printed after its slot's sprite: wood 3, iron 4, plank 5, stick 6.
        Assert.Contains("slots: -4 Hacha | -3 Lanza | -2 Madera 3 | -1 Iron 4 | 0 Tablon 5 | 1 Palo 6 | 2 Null |", partida.Jugar("2", "0 E"));
        // After the swap the wood's count 3 follows its sprite into slot -4.
        Assert.Contains("slots: -4 Madera 3 | -3 Lanza | -2 Hacha | -1 Iron 4", partida.Jugar("0 clic:Cuadro_-4", "0 clic:Cuadro_-2", "0"));
    }

    [Fact]
    public void ElCursorSaltaLasCasillasLlenasYVuelveTrasLaQuince()
    {
        Partida partida = new Partida();
        // At the start the cursor is on -2, the first slot after the axe and the spear.
        Assert.Same(Partida.Objeto("Cuadro_-2").GetComponent<Image>(), CuadrosGenerales.ObjetoNull);
        // Slots -2 to 15 are filled with wood and -4 is emptied, so with the spear still in -3 the
        // only empty slot is -4, which the cursor reaches only by passing 15 and wrapping around.
        for (int n = -2; n <= 15; n++) partida.Dar(n, SpritesGenerales.Madera);
        partida.Dar(-4, SpritesGenerales.Null);
        partida.Jugar("0", "0");
        Assert.Same(Partida.Objeto("Cuadro_-4").GetComponent<Image>(), CuadrosGenerales.ObjetoNull);
    }
}
