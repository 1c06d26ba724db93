/*
 * Mirrors one of five inventory slots onto this action-bar image: each Update copies the chosen
 * slot's sprite and its Cuadro text into this object's Image and MiTexto. NumeroBarraAccion picks
 * the slot, and SetNewWeapon pushes that same number into ObjetoSeleccionado's shared selection
 * index.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public class BarraAccion : MonoBehaviour
{
    /// <summary>
    /// Which of BarraAccion_1..5 is mirrored; a value outside 1..5 matches no branch, so the image
    /// and text keep their last values.
    /// </summary>
    public int NumeroBarraAccion;
    public Text MiTexto;
    public GameObject BarraAccion_1;
    public GameObject BarraAccion_2;
    public GameObject BarraAccion_3;
    public GameObject BarraAccion_4;
    public GameObject BarraAccion_5;
    private Vector3 PosicionInicial;

    /// <summary>
    /// The default of 1 set here is replaced by any value serialized in the inspector.
    /// </summary>
    public BarraAccion()
    {
        NumeroBarraAccion = 1;
    }

    public virtual void Start()
    {
        PosicionInicial = transform.position;
    }

    public virtual void Update()
    {
        if (NumeroBarraAccion == 1)
        {
            GetComponent<Image>().sprite =
                BarraAccion_1.GetComponent<Image>().sprite;
            MiTexto.text = BarraAccion_1.GetComponent<Cuadro>().MiTexto.text;
        }
        if (NumeroBarraAccion == 2)
        {
            GetComponent<Image>().sprite =
                BarraAccion_2.GetComponent<Image>().sprite;
            MiTexto.text = BarraAccion_2.GetComponent<Cuadro>().MiTexto.text;
        }
        if (NumeroBarraAccion == 3)
        {
            GetComponent<Image>().sprite =
                BarraAccion_3.GetComponent<Image>().sprite;
            MiTexto.text = BarraAccion_3.GetComponent<Cuadro>().MiTexto.text;
        }
        if (NumeroBarraAccion == 4)
        {
            GetComponent<Image>().sprite =
                BarraAccion_4.GetComponent<Image>().sprite;
            MiTexto.text = BarraAccion_4.GetComponent<Cuadro>().MiTexto.text;
        }
        if (NumeroBarraAccion == 5)
        {
            GetComponent<Image>().sprite =
                BarraAccion_5.GetComponent<Image>().sprite;
            MiTexto.text = BarraAccion_5.GetComponent<Cuadro>().MiTexto.text;
        }
    }

    /// <summary>
    /// Writes the static index that ObjetoSeleccionado wraps to 1..5 and turns into
    /// CuadroSeleccionado on its next Update.
    /// </summary>
    public virtual void SetNewWeapon()
    {
        ObjetoSeleccionado.CuadroPrincipal = NumeroBarraAccion;
    }
}
