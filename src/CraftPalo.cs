/*
 * Each frame this checks for Tablon in cells 2 and 5 and "Null" in the other seven cells of the
 * crafting table. It enables this object's collider and renderer only while that holds.
 */
using System;
using UnityEngine;
using UnityStandardAssets.Utility;
using Random = UnityEngine.Random;

[Serializable]
public class CraftPalo : MonoBehaviour
{
    public GameObject MiMesa;

    public virtual void Start ()
    {
    }

    public virtual void Update ()
    {
        // MiMesa must be assigned, since the table and its nine cell scripts are read again every
        // frame.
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
        // This is an exact match on all nine labels. Tablon in cells 2 and 5 with Madera left in
        // cell 1 fails, and the result is hidden.
        if (A == "Null" && B == "Tablon" && C == "Null" && D == "Null" && E == "Tablon" && F == "Null" && G == "Null" && H == "Null" && I == "Null")
        {
            GetComponent<Collider>().enabled = true;
            GetComponent<Renderer>().enabled = true;
        }
        else
        {
            GetComponent<Collider>().enabled = false;
            GetComponent<Renderer>().enabled = false;
        }
    }
}
