// The HUD jobs: clock and level, HP and the zombie, defeat, pause and menu, walking and looking,
// and the input language's error path.
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class PruebasHud
{
    [Fact]
    public void ElRelojAvanzaUnMinutoCadaTresSegundos()
    {
        // After three seconds the clock moves from 12:00 to 12:01 while the level, HP and bar stay
        // at their starting values.
        Assert.Contains("12:01 | LVL 1 | HP 100% | bar 1.00", new Partida().Jugar("3"));
    }

    [Fact]
    public void CercaDelZombiLaVidaBajaHastaCeroYLaDerrotaPausaUnaSolaVez()
    {
        Partida partida = new Partida();
        // The player backs away for two seconds and then stays still for 15; the zombie must end
        // between 0.7 and 2 units away.
        string pantalla = partida.Jugar("2 Vertical=-1", "15");
        float distancia = Vector3.Distance(Partida.Objeto("Zombi").transform.position, Partida.Objeto("Jugador").transform.position);
        Assert.InRange(distancia, 0.7f, 2);
        pantalla += partida.Jugar("3");
        Assert.Contains("HP 0% | bar 0.00", pantalla);
        Assert.Contains("paused", pantalla);
        // Collects every clock reading that was printed; the last two must be equal, so time
        // stopped after the defeat.
        string[] relojes = Regex.Matches(pantalla, @"(\d\d:\d\d) \| LVL").Select(m => m.Groups[1].Value).ToArray();
        Assert.Equal(relojes[^2], relojes[^1]);
        pantalla += partida.Jugar("0 clic:BotonSeguir", "3");
        // Only the output from the last "== 3" step is searched, so a "paused" printed before the
        // resume does not count.
        Assert.DoesNotContain("paused", pantalla.Substring(pantalla.LastIndexOf("== 3")));
        Assert.Equal(0, Partida.Objeto("Jugador").GetComponent<Player>().Health);
        // The interstitial ad must appear only once across defeat and resume.
        Assert.Single(Regex.Matches(pantalla, "interstitial ad"));
    }

    [Fact]
    public void LosBotonesPausanReanudanYPidenElMenu()
    {
        Partida partida = new Partida();
        // The menu button does nothing while the game is not paused.
        Assert.DoesNotContain("scene:", partida.Jugar("0 clic:BotonMenu"));
        string pausa = partida.Jugar("0 clic:BotonPausa", "3");
        Assert.Contains("interstitial ad", pausa);
        // The clock must still read 12:00 during the 3-second step, because the game is paused.
        Assert.Contains("12:00 | LVL 1", pausa.Substring(pausa.IndexOf("== 3")));
        Assert.Contains("paused", pausa);
        string seguir = partida.Jugar("0 clic:BotonSeguir", "3");
        Assert.DoesNotContain("paused", seguir);
        Assert.Contains("12:01 | LVL 1", seguir);
        string menu = partida.Jugar("0 clic:BotonPausa", "0 clic:BotonMenu", "3");
        Assert.Contains("scene: MenuScene", menu);
        // Once the menu scene is asked for, the 3-second step prints no step block.
        Assert.DoesNotContain("== 3", menu);
    }

    [Fact]
    public void ElJugadorAndaSaltaYMira()
    {
        Partida partida = new Partida();
        Transform jugador = Partida.Objeto("Jugador").transform;
        partida.Jugar("0.5 Vertical=-1");
        Assert.InRange(jugador.position.z, -3.1f, -2.7f);
        // The jump must lift the player above y = 1.5 within 0.2 s and bring it back to y = 1 one
        // second later.
        partida.Jugar("0 Jump", "0.2");
        Assert.True(jugador.position.y > 1.5f);
        partida.Jugar("1");
        Assert.Equal(1, jugador.position.y, 2);
        // At 4 degrees a second per unit, 22.5 for one second gives yaw 90 and -5 for one second
        // gives pitch 20.
        Assert.Contains("yaw 90 pitch 20", partida.Jugar("1 HorizontalRotate=22.5", "1 VerticalRotate=-5"));
    }

    [Fact]
    public void UnaLineaIlegibleSeAvisaYSeSalta()
    {
        Partida partida = new Partida();
        // "tres" is not a number and "rapido" is not a valid value, so both lines are reported on
        // the error output and skipped.
        string pantalla = partida.Jugar("tres", "0 E Vertical=rapido", "3");
        Assert.Contains("unreadable line: tres", partida.Errores);
        Assert.Contains("unreadable line: 0 E Vertical=rapido", partida.Errores);
        // Only the 3-second step prints a block, which shows that the E on the skipped line never
        // ran.
        Assert.Single(Regex.Matches(pantalla, "== "));
        Assert.Contains("12:01", pantalla);
        // The inventory must open now because the skipped E did not toggle it.
        Assert.Contains("inventory: open", partida.Jugar("0 E"));
    }
}
