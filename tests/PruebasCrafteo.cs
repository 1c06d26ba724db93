// The crafting table: the four recipes through the Select scripts' right button, the exact match
// and taking a placed item back.
using UnityEngine;
using Xunit;

public class PruebasCrafteo
{
    /// <summary>
    /// A result counts as shown while its Renderer is enabled.
    /// </summary>
    static bool Visible(string resultado) => Partida.Objeto(resultado).GetComponent<Renderer>().enabled;

    [Fact]
    public void CuatroMaderasEnCruzDanOchoTablonesYVacianLaMesa()
    {
        Partida partida = new Partida();
        partida.Dar(-2, SpritesGenerales.Madera);
        ObjetosGenerales.CantidadMadera = 4;
        // From Partida.Poner, cell k is aimed at x = -0.5 + 0.5·((k-1) % 3), z = 2.1 + 0.5·((k-1)
        // / 3); cells 2, 4, 6, 8 give (0, 2.1), (-0.5, 2.6), (0.5, 2.6), (0, 3.1), a cross.
        partida.Poner(2, 4, 6, 8);
        Assert.True(Visible("TablonEnMesaDeCraft"));
        // All four wood were placed, so the count reaches 0 and slot -2 shows Null.
        Assert.Equal("Null", partida.Casilla(-2));
        partida.Tomar();
        Assert.Contains("Tablon 8", partida.Jugar("0"));
        // Taking the result must also remove the placed wood and leave all nine cells holding
        // "Null".
        Assert.Empty(Partida.Clones("MaderaCraft"));
        Assert.False(Visible("TablonEnMesaDeCraft"));
        for (int k = 1; k <= 9; k++) Assert.Equal("Null", Partida.Objeto("CuadroCraft_" + k).GetComponent<CuadroCraftScript>().MiObjeto);
    }

    [Fact]
    public void DosTablonesEnColumnaDanCuatroPalos()
    {
        Partida partida = new Partida();
        partida.Dar(-2, SpritesGenerales.Tablon);
        ObjetosGenerales.CantidadTablon = 2;
        // Cells 2 and 5 are the middle column's first two cells, at z = 2.1 and 2.6.
        partida.Poner(2, 5);
        Assert.True(Visible("PaloEnMesaDeCraft"));
        partida.Tomar();
        Assert.Contains("Palo 4", partida.Jugar("0"));
    }

    [Fact]
    public void TresTablonesEnColumnaDanElCuenco()
    {
        Partida partida = new Partida();
        partida.Dar(-2, SpritesGenerales.Tablon);
        ObjetosGenerales.CantidadTablon = 3;
        // Cells 2, 4 and 6 are the middle of the first row and both ends of the second row.
        partida.Poner(2, 4, 6);
        Assert.True(Visible("CuencoEnMesaDeCraft"));
        partida.Tomar();
        Assert.Contains("Cuenco", partida.Jugar("0"));
    }

    [Fact]
    public void DosPalosYTresTablonesDanElPicoConSusPartes()
    {
        Partida partida = new Partida();
        partida.Dar(-2, SpritesGenerales.Palo);
        partida.Dar(-1, SpritesGenerales.Tablon);
        ObjetosGenerales.CantidadPalos = 2;
        ObjetosGenerales.CantidadTablon = 3;
        partida.Poner(2, 5);
        // BarraAccion_4 selects slot -1, where the planks were put, before the bottom row 7, 8, 9
        // is filled.
        partida.Jugar("0 clic:BarraAccion_4");
        partida.Poner(7, 8, 9);
        Assert.Contains("shown: PicoMaderaEnMesaDeCraft PicoMadera_1 PicoMadera_2 PicoMadera_3 PicoMadera_4", partida.Jugar("0"));
        partida.Tomar();
        Assert.Contains("PicoMadera", partida.Jugar("0"));
    }

    [Fact]
    public void SoloElPatronExactoMuestraElResultadoYLaFDevuelveLoPuesto()
    {
        Partida partida = new Partida();
        partida.Dar(-2, SpritesGenerales.Madera);
        ObjetosGenerales.CantidadMadera = 5;
        // The fifth wood lands in cell 5, the centre, so the grid is no longer an exact cross and
        // no plank shows.
        partida.Poner(2, 4, 6, 8, 5);
        Assert.False(Visible("TablonEnMesaDeCraft"));
        // The point aimed at lies over cell 5; F takes its wood back, so the count goes from 0 to
        // 1 and the cross matches again.
        partida.Mirar(0, 0.75f, 2.5f);
        partida.Jugar("0 F", "0.1");
        Assert.Equal(1, ObjetosGenerales.CantidadMadera);
        Assert.True(Visible("TablonEnMesaDeCraft"));

        partida = new Partida();

        partida.Dar(-2, SpritesGenerales.Tablon);
        ObjetosGenerales.CantidadTablon = 2;
        // Cells 3 and 6 are the right column: the same two-plank shape, moved off the middle
        // column, does not give sticks.
        partida.Poner(3, 6);
        Assert.False(Visible("PaloEnMesaDeCraft"));
    }
}
