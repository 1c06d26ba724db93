/*
 * This shows the result object and four extra objects, Yo_1 to Yo_4, only while the table holds
 * Palo in cells 2 and 5, Tablon in cells 7, 8 and 9, and "Null" in the rest. The check runs every
 * frame and switches the collider, the renderer and all four objects together.
 */
using System;
using UnityEngine;
using UnityStandardAssets.Utility;
using Random = UnityEngine.Random;

[Serializable]
public class CraftPicoMadera : MonoBehaviour
{
    public GameObject MiMesa;
    /// <summary>
    /// SoyVisible starts at 1, but Update never reads or changes it.
    /// </summary>
    public int SoyVisible;
    /// <summary>
    /// All four Yo objects must be assigned, because Update calls SetActive on each of them every
    /// frame.
    /// </summary>
    public GameObject Yo_1;
    public GameObject Yo_2;
    public GameObject Yo_3;
    public GameObject Yo_4;

    public CraftPicoMadera()
    {
        this.SoyVisible = 1;
    }

    public virtual void Start ()
    {
    }

    public virtual void Update ()
    {
        MesaDeCraft MesaScript = MiMesa.GetComponent<MesaDeCraft>();
        String A = MesaScript.Cuadro_1.GetComponent<CuadroCraftScript>().MiObjeto;
        String B = MesaScript.Cuadro_2.GetComponent<CuadroCraftScript>().MiObjeto;
        String C = MesaScript.Cuadro_3.GetComponent<CuadroCraftScript>().MiObjeto;
        String D = MesaScript.Cuadro_4.GetComponent<CuadroCraftScript>().MiObjeto;
        String E = MesaScript.Cuadro_5.GetComponent<CuadroCraftScript>().MiObjeto;
        String F = MesaScript.Cuadro_6.GetComponent<CuadroCraftScript>().MiObjeto;
        String G = MesaScript.Cuadro_7.GetComponent<CuadroCraftScript>().MiObjeto;
        String H = MesaScript.Cuadro_8.GetComponent<CuadroCraftScript>().MiObjeto;
        String I = MesaScript.Cuadro_9.GetComponent<CuadroCraftScript>().MiObjeto;
        // A single Tablon missing from cell 9 makes the match fail, which hides the result and
        // deactivates all four Yo objects in the same frame.
        if (A == "Null" && B == "Palo" && C == "Null" && D == "Null" && E == "Palo" && F == "Null" && G == "Tablon" && H == "Tablon" && I == "Tablon")
        {
            GetComponent<Collider>().enabled = true;
            GetComponent<Renderer>().enabled = true;
            Yo_1.SetActive(true);
            Yo_2.SetActive(true);
            Yo_3.SetActive(true);
            Yo_4.SetActive(true);
        }
        else
        {
            GetComponent<Collider>().enabled = false;
            GetComponent<Renderer>().enabled = false;
            Yo_1.SetActive(false);
            Yo_2.SetActive(false);
            Yo_3.SetActive(false);
            Yo_4.SetActive(false);
        }
    }
}
