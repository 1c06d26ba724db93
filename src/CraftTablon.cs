/*
 * This shows the result object only while the crafting table holds Madera in cells 2, 4, 6 and 8
 * and "Null" in cells 1, 3, 5, 7 and 9. It checks again every frame and switches the collider and
 * renderer together.
 */
using System;
using UnityEngine;
using UnityStandardAssets.Utility;
using Random = UnityEngine.Random;

[Serializable]
public class CraftTablon : MonoBehaviour
{
    public GameObject MiMesa;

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
        // With three Madera pieces instead of four, one of cells 2, 4, 6 or 8 still reads "Null",
        // so the result stays hidden.
        if (A == "Null" && B == "Madera" && C == "Null" && D == "Madera" && E == "Null" && F == "Madera" && G == "Null" && H == "Madera" && I == "Null")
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
