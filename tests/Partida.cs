// Test helper: a new scene for each test, started with one frame and fed with steps in the input
// language as Juego runs them.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public class Partida
{
    readonly StringWriter salida = new StringWriter();
    readonly StringWriter errores = new StringWriter();

    public Partida()
    {
        ObjetosGenerales.CantidadMadera = ObjetosGenerales.CantidadIron = ObjetosGenerales.CantidadTablon = ObjetosGenerales.CantidadPalos = 0;
        ObjetoSeleccionado.CuadroPrincipal = 3;
        PlayerPrefs.DeleteAll();
        Console.SetOut(salida);
        Console.SetError(errores);
        Escena.Construir();
        Program.Paso("0");
    }

    public string Errores => errores.ToString();

    // Runs the steps; returns what they printed.
    public string Jugar(params string[] pasos)
    {
        int desde = salida.GetStringBuilder().Length;
        Program.Jugar(new StringReader(string.Join("\n", pasos)), salida);
        return salida.ToString().Substring(desde);
    }

    // Turns the view to a point in the given seconds: 4 degrees a second per unit of axis.
    public string Mirar(float x, float y, float z, float segundos = 1)
    {
        Transform camara = Objeto("Camara").transform;
        Vector3 hacia = new Vector3(x, y, z) - camara.position, ahora = camara.forward;
        float giro = Grados(MathF.Atan2(hacia.x, hacia.z) - MathF.Atan2(ahora.x, ahora.z));
        float inclinacion = Grados(MathF.Atan2(-hacia.y, MathF.Sqrt(hacia.x * hacia.x + hacia.z * hacia.z)) - MathF.Asin(-ahora.y));
        giro = (giro + 540) % 360 - 180;
        return Jugar(string.Format(CultureInfo.InvariantCulture, "{0} HorizontalRotate={1} VerticalRotate={2}", segundos, giro / 4 / segundos, -inclinacion / 4 / segundos));
    }

    public string Mirar(GameObject objeto) => Mirar(objeto.transform.position.x, objeto.transform.position.y, objeto.transform.position.z);

    // Right button on each crafting cell, aimed at the far part of its top.
    public void Poner(params int[] celdas)
    {
        foreach (int k in celdas)
        {
            Mirar(-0.5f + 0.5f * ((k - 1) % 3), 0.7f, 2.1f + 0.5f * ((k - 1) / 3));
            Jugar("0 Mouse1");
        }
        Jugar("0.1");
    }

    // Right button on the result beside the grid.
    public void Tomar()
    {
        Mirar(1.2f, 0.8f, 2.5f);
        Jugar("0 Mouse1", "0.1");
    }

    public static GameObject Objeto(string nombre) => GameObject.Find(nombre);

    public static GameObject[] Clones(string nombre) => Motor.Mundo.Where(g => g.name == nombre + "(Clone)").ToArray();

    public void Dar(int casilla, Sprite sprite) => Objeto("Cuadro_" + casilla).GetComponent<Image>().sprite = sprite;

    public string Casilla(int casilla) => Program.Casilla("Cuadro_" + casilla);

    static float Grados(float radianes) => radianes * 180 / MathF.PI;
}
