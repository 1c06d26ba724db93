/*
 * Holds the shared item counts as static fields. On each slot object carrying this script, it
 * writes the count that matches the slot's current sprite into that slot's Cuadro text. A slot is
 * identified only by comparing its Image sprite with the shared references in SpritesGenerales.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public class ObjetosGenerales : MonoBehaviour
{
    /// <summary>
    /// These counts are static, so every slot sees the same values. Madera and Iron pickups raise
    /// the first two, and TablonSelect spends CantidadTablon.
    /// </summary>
    [System.NonSerialized]
    public static int CantidadMadera;
    [System.NonSerialized]
    public static int CantidadIron;
    [System.NonSerialized]
    public static int CantidadTablon;
    [System.NonSerialized]
    public static int CantidadPalos;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Each test stands alone, so a sprite that matches none of them leaves the text unchanged.
        if (GetComponent<Image>().sprite == SpritesGenerales.Madera)
            GetComponent<Cuadro>().MiTexto.text = string.Empty + CantidadMadera;
        // Empty slots, the tools and the bowl show no number; they are not tracked as counts.
        if (GetComponent<Image>().sprite == SpritesGenerales.Null)
            GetComponent<Cuadro>().MiTexto.text = string.Empty;
        if (GetComponent<Image>().sprite == SpritesGenerales.Iron)
            GetComponent<Cuadro>().MiTexto.text = string.Empty + CantidadIron;
        if (GetComponent<Image>().sprite == SpritesGenerales.Lanza || GetComponent<Image>().sprite == SpritesGenerales.Hacha || GetComponent<Image>().sprite == SpritesGenerales.PicoMadera || GetComponent<Image>().sprite == SpritesGenerales.Cuenco)
            GetComponent<Cuadro>().MiTexto.text = string.Empty;
        if (GetComponent<Image>().sprite == SpritesGenerales.Tablon)
            GetComponent<Cuadro>().MiTexto.text = string.Empty + CantidadTablon;
        if (GetComponent<Image>().sprite == SpritesGenerales.Palo)
            GetComponent<Cuadro>().MiTexto.text = string.Empty + CantidadPalos;
    }
}
