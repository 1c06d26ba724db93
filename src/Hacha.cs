/*
 * Compares the selected slot's sprite with MiSprite every frame, but does nothing when they match.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public class Hacha : MonoBehaviour
{
    public Sprite MiSprite;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (ObjetoSeleccionado.CuadroSeleccionado.GetComponent<Image>().sprite == MiSprite)
        {
        }
    }
}
