// The start: does the engine player's part. Builds the scene, reads one input step a line from
// standard input, runs its frames and prints the screen after each step.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Turns text steps into input and frames, and prints the screen after each step.
/// </summary>
public static class Program
{
    /// <summary>
    /// Each frame is 0.02 s, so 50 frames make one second.
    /// </summary>
    const float Dt = 0.02f;

    public static void Main()
    {
        // The scene must exist before any step, because Pantalla finds HUD objects by name and
        // fails when they are missing.
        Escena.Construir();
        Jugar(Console.In, Console.Out);
    }

    // Runs every step; ends after the last line or once a scene has been asked for.
    public static void Jugar(TextReader entrada, TextWriter salida)
    {
        string linea;
        // The scene check comes before the read, so once LoadScene has been called no further line
        // is consumed.
        while (SceneManager.EscenaPedida == null && (linea = entrada.ReadLine()) != null)
        {
            linea = linea.Trim();
            // Blank lines and lines starting with # produce no output at all.
            if (linea.Length == 0 || linea.StartsWith("#")) continue;
            if (Paso(linea)) Pantalla(linea, salida);
            else Console.Error.WriteLine("unreadable line: " + linea);
        }
    }

    // One step, `SECONDS TOKEN...`: keys, mouse buttons, clicks and buttons down on its first
    // frame, axes and buttons held for all its frames of 0.02 s.
    public static bool Paso(string linea)
    {
        // A null separator splits on whitespace. The trimmed line is not empty, so partes always
        // has at least one element.
        string[] partes = linea.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (!float.TryParse(partes[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float segundos) || segundos < 0) return false;
        List<string> clics = new List<string>(), botones = new List<string>();
        List<KeyCode> teclas = new List<KeyCode>();
        List<int> raton = new List<int>();
        Dictionary<string, float> ejes = new Dictionary<string, float>();
        foreach (string p in partes.Skip(1))
        {
            string[] eje = p.Split('=');
            if (p.StartsWith("clic:")) clics.Add(p.Substring(5));
            else if (eje.Length == 2 && float.TryParse(eje[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float valor)) ejes[eje[0].Replace('_', ' ')] = valor;
            else if (eje.Length > 1) return false;
            else if (p == "Mouse0" || p == "Mouse1") raton.Add(p[5] - '0');
            else if (p == "E" || p == "F" || p == "Q") teclas.Add(Enum.Parse<KeyCode>(p));
            else botones.Add(p);
        }
        foreach (KeyValuePair<string, float> eje in ejes) Input.Ejes[eje.Key] = eje.Value;
        Input.TeclasPulsadas.UnionWith(teclas);
        Input.BotonesRatonPulsados.UnionWith(raton);
        Input.BotonesPulsados.UnionWith(botones);
        // Each button goes into both sets: it is down on the first frame only and held on every
        // frame of the step.
        Input.BotonesMantenidos.UnionWith(botones);
        foreach (string nombre in clics)
        {
            Button boton = GameObject.Find(nombre)?.GetComponent<Button>();
            // Clicks run once, before the frames. A name that is not found, or a button that is
            // not interactable, is skipped without output.
            if (boton != null && boton.interactable) boton.onClick.Invoke();
        }
        // The step length is rounded to whole frames with at least one: 0.5 s gives 25 frames, and
        // 0 s still gives 1.
        int fotogramas = Math.Max(1, (int)Math.Round(segundos / Dt, MidpointRounding.AwayFromZero));
        for (int i = 0; i < fotogramas; i++)
        {
            Motor.Fotograma(Dt);
            // Clearing after each frame makes GetKeyDown, GetMouseButtonDown and GetButtonDown
            // true on the step's first frame only.
            Input.SoltarPulsaciones();
        }
        // Held buttons and axes end with the step, so nothing carries over to the next line.
        Input.Limpiar();
        return true;
    }

    // What the screen shows, in a fixed format.
    public static void Pantalla(string linea, TextWriter salida)
    {
        salida.WriteLine("== " + linea);
        salida.WriteLine(string.Join(" | ", Texto("TextoHora"), Texto("TextoNivel"), Texto("TextoHP"),
            "bar " + GameObject.Find("BarraHP").GetComponent<Image>().fillAmount.ToString("0.00", CultureInfo.InvariantCulture)));
        // A star marks the hotbar cell whose number equals ObjetoSeleccionado.CuadroPrincipal.
        salida.WriteLine("hotbar: " + string.Join(" | ", Enumerable.Range(1, 5).Select(i => (i == ObjetoSeleccionado.CuadroPrincipal ? "*" : "") + Casilla("BarraAccion_" + i))));
        // A ControlInventario of 0 means the panel is open.
        salida.WriteLine("inventory: " + (Inventario.ControlInventario == 0 ? "open" : "closed"));
        if (Inventario.ControlInventario == 0)
            salida.WriteLine("slots: " + string.Join(" | ", Enumerable.Range(-4, 20).Select(n => n + " " + Casilla("Cuadro_" + n))));
        if (GameObject.Find("PanelPausa") != null) salida.WriteLine("paused");
        Transform camara = GameObject.Find("Camara").transform;
        Vector3 mirada = camara.forward;
        salida.WriteLine(string.Format(CultureInfo.InvariantCulture, "player {0} yaw {1:0} pitch {2:0}", camara.parent.position,
            MathF.Round(MathF.Atan2(mirada.x, mirada.z) * 180 / MathF.PI) + 0f, MathF.Round(MathF.Asin(-mirada.y) * 180 / MathF.PI) + 0f)
            + string.Concat(GameObject.FindGameObjectsWithTag("Dino").Select(g => " | " + g.name + " " + g.transform.position)));
        // The ray starts at the camera and reaches 4 units along the view, printing the name of
        // the collider hit.
        salida.WriteLine("aim: " + (Physics.Raycast(camara.position, mirada, out RaycastHit mira, 4) ? mira.collider.name : "-"));
        // The active list is taken once, so all three lines below describe the same set of
        // objects.
        List<GameObject> activos = Motor.Activos().ToList();
        salida.WriteLine("clones: " + string.Join(" | ", activos.Where(g => g.name.EndsWith("(Clone)"))
            .Select(g => g.name + " " + g.transform.position + " scale " + g.transform.localScale.x.ToString("0.00", CultureInfo.InvariantCulture))));
        salida.WriteLine("shown: " + string.Join(" ", activos.Where(g => g.GetComponent<Renderer>()?.enabled == true).Select(g => g.name)));
        // Through ??, an object's Animation clip takes precedence over its Animator state.
        salida.WriteLine("played: " + string.Join(" ", activos.Select(g => (g.name, clip: g.GetComponent<Animation>()?.UltimaReproducida ?? g.GetComponent<Animator>()?.UltimoEstado))
            .Where(a => a.clip != null).Select(a => a.name + "=" + a.clip)));
        if (SceneManager.EscenaPedida != null) salida.WriteLine("scene: " + SceneManager.EscenaPedida);
    }

    static string Texto(string nombre) => GameObject.Find(nombre).GetComponent<Text>().text;

    // A slot or a HUD cell as the screen shows it: sprite and count.
    public static string Casilla(string nombre)
    {
        GameObject g = GameObject.Find(nombre);
        // A missing sprite leaves only the count and an empty text leaves only the name, because
        // Trim removes the joining space.
        return (g.GetComponent<Image>().sprite?.name + " " + g.GetComponent<Text>().text).Trim();
    }
}
