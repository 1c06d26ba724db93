/*
 * Holds the nine crafting cells that the Craft result scripts read. Setting the public Reset flag
 * clears the table on the next Update. Each cell's detected object is destroyed, its label becomes
 * "Null", and Reset turns itself off.
 */
using System;
using UnityEngine;
using UnityStandardAssets.Utility;
using Random = UnityEngine.Random;

[Serializable]
public class MesaDeCraft : MonoBehaviour
{
    public GameObject Cuadro_1;
    public GameObject Cuadro_2;
    public GameObject Cuadro_3;
    public GameObject Cuadro_4;
    public GameObject Cuadro_5;
    public GameObject Cuadro_6;
    public GameObject Cuadro_7;
    public GameObject Cuadro_8;
    public GameObject Cuadro_9;
    /// <summary>
    /// Reset is a one-shot flag: once set, the next Update clears the table and turns it back to
    /// false.
    /// </summary>
    public bool Reset;

    public virtual void Start ()
    {
    }

    public virtual void Update ()
    {
        if (Reset)
        {
            CuadroCraftScript S1 = Cuadro_1.GetComponent<CuadroCraftScript>();
            UnityEngine.Object.Destroy( S1.MiGameObject );
            // The label is cleared here directly because CuadroCraftScript only resets it when its
            // ray hits Controlador. Without this, the cell would keep reporting the destroyed
            // item.
            S1.MiObjeto = "Null";
            CuadroCraftScript S2 = Cuadro_2.GetComponent<CuadroCraftScript>();
            UnityEngine.Object.Destroy( S2.MiGameObject );
            S2.MiObjeto = "Null";
            CuadroCraftScript S3 = Cuadro_3.GetComponent<CuadroCraftScript>();
            UnityEngine.Object.Destroy( S3.MiGameObject );
            S3.MiObjeto = "Null";
            CuadroCraftScript S4 = Cuadro_4.GetComponent<CuadroCraftScript>();
            UnityEngine.Object.Destroy( S4.MiGameObject );
            S4.MiObjeto = "Null";
            CuadroCraftScript S5 = Cuadro_5.GetComponent<CuadroCraftScript>();
            UnityEngine.Object.Destroy( S5.MiGameObject );
            S5.MiObjeto = "Null";
            CuadroCraftScript S6 = Cuadro_6.GetComponent<CuadroCraftScript>();
            UnityEngine.Object.Destroy( S6.MiGameObject );
            S6.MiObjeto = "Null";
            CuadroCraftScript S7 = Cuadro_7.GetComponent<CuadroCraftScript>();
            UnityEngine.Object.Destroy( S7.MiGameObject );
            S7.MiObjeto = "Null";
            CuadroCraftScript S8 = Cuadro_8.GetComponent<CuadroCraftScript>();
            UnityEngine.Object.Destroy( S8.MiGameObject );
            S8.MiObjeto = "Null";
            CuadroCraftScript S9 = Cuadro_9.GetComponent<CuadroCraftScript>();
            UnityEngine.Object.Destroy( S9.MiGameObject );
            S9.MiObjeto = "Null";
            Reset = false;
        }
    }
}
