/*
 * This owns the shared empty-slot cursor CuadroNull, which Cuadro instances advance; the cursor
 * wraps back to -4 once it passes 15. Each frame it logs the cursor and copies it into the
 * instance field CopiaCuadroNull.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Random = UnityEngine.Random;

[Serializable]
public class CuadrosGenerales : MonoBehaviour
{
    [NonSerialized]
    public static int CuadroNull = 1;
    public int CopiaCuadroNull;
    [NonSerialized]
    public static Image ObjetoNull;
    [NonSerialized]
    public static bool SumarCuadros;

    public CuadrosGenerales()
    {
        this.CopiaCuadroNull = 1;
    }

    public virtual void Start ()
    {
        CuadrosGenerales.CuadroNull = -4;
    }

    public virtual void Update ()
    {
        // For example, when slot 15 holds an item the cursor moves to 16, and this resets it to
        // -4.
        if (CuadrosGenerales.CuadroNull > 15)
        {
            CuadrosGenerales.CuadroNull = -4;
        }
        print( "Cuadro Seleccionado: " + CuadrosGenerales.CuadroNull );
        CopiaCuadroNull = CuadrosGenerales.CuadroNull;
    }
}
