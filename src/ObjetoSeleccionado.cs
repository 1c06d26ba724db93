/*
 * Tracks which of five main slots is selected. The mouse wheel moves a static index that wraps
 * between 1 and 5. Each Update turns that index into the static CuadroSeleccionado GameObject,
 * which other scripts read to test the held item's sprite.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public class ObjetoSeleccionado : MonoBehaviour
{
    [System.NonSerialized]
    public static GameObject CuadroSeleccionado;
    public GameObject CopiaCuadroSeleccionado;
    public GameObject CuadroPrincipal_1;
    public GameObject CuadroPrincipal_2;
    public GameObject CuadroPrincipal_3;
    public GameObject CuadroPrincipal_4;
    public GameObject CuadroPrincipal_5;
    [System.NonSerialized]
    public static Image SpriteObjeto;
    [System.NonSerialized]
    public static int CuadroPrincipal = 3;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        CopiaCuadroSeleccionado = CuadroSeleccionado;
        // Scrolling down raises the index and scrolling up lowers it; from 5, one step down gives
        // 6, which wraps to 1.
        if (Input.GetAxis("Mouse ScrollWheel") < 0)
            CuadroPrincipal++;
        if (Input.GetAxis("Mouse ScrollWheel") > 0)
            CuadroPrincipal--;
        if (CuadroPrincipal > 5)
            CuadroPrincipal = 1;
        if (CuadroPrincipal < 1)
            CuadroPrincipal = 5;
        BuscarCuadroSeleccionado();
    }

    public virtual void BuscarCuadroSeleccionado()
    {
        // An index outside 1..5 leaves the previous selection in place.
        switch (CuadroPrincipal)
        {

            case 1:
                CuadroSeleccionado = CuadroPrincipal_1;
                break;
            case 2:
                CuadroSeleccionado = CuadroPrincipal_2;
                break;
            case 3:
                CuadroSeleccionado = CuadroPrincipal_3;
                break;
            case 4:
                CuadroSeleccionado = CuadroPrincipal_4;
                break;
            case 5:
                CuadroSeleccionado = CuadroPrincipal_5;
                break;
        }
    }
}
