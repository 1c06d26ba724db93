/*
 * Each frame this reads the crafting table's nine cells and switches this object's collider and
 * renderer on or off together to match one fixed pattern.
 */
using System;
using UnityEngine;
using UnityStandardAssets.Utility;
using Random = UnityEngine.Random;

/// <summary>
/// Shows this result object only while cells 2, 4 and 6 hold Tablon and every other cell reads
/// "Null".
/// </summary>
[Serializable]
public class CraftCuenco : MonoBehaviour
{
    public GameObject MiMesa;

    public virtual void Start ()
    {
    }

    public virtual void Update ()
    {
        // The table script and all nine cell scripts are fetched again every frame, so MiMesa and
        // each Cuadro_N must be assigned and carry these components.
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
        // Every cell must match exactly. For example, Tablon in cells 2, 4 and 6 plus Madera in
        // cell 9 fails, and the result is hidden.
        if (A == "Null" && B == "Tablon" && C == "Null" && D == "Tablon" && E == "Null" && F == "Tablon" && G == "Null" && H == "Null" && I == "Null")
        {
            GetComponent<Collider>().enabled = true;
            GetComponent<Renderer>().enabled = true;
        }
        else
        {
            // Turning off the collider as well as the renderer keeps raycasts and physics from
            // reaching the hidden result.
            GetComponent<Collider>().enabled = false;
            GetComponent<Renderer>().enabled = false;
        }
    }
}
