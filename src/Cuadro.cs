/*
 * This drives one inventory slot button. The slot follows the mouse while picked up and swaps its
 * sprite with another slot through the static fields of IntercanviarObjetos. A first click on a
 * slot that holds an item marks it as the held slot. A later click on any slot swaps the two
 * sprites and sends the held slot back to its background. The slot also advances the shared
 * empty-slot search in CuadrosGenerales, and it snaps home whenever Inventario.ControlInventario
 * is 1.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Random = UnityEngine.Random;

[Serializable]
public class Cuadro : MonoBehaviour
{
    public int NumeroCuadro;
    public Image MiImagen;
    public Sprite SpriteNull;
    public Text MiTexto;
    public GameObject MiFondo;
    public int SeguirMouse;
    /// <summary>
    /// Tiempo counts seconds since the last accepted click, and a click only counts once Tiempo
    /// reaches TiempoTotal (0.2 s).
    /// </summary>
    public float Tiempo;
    public float TiempoTotal;
    public Sprite SpriteAnterior;

    public Cuadro()
    {
        this.NumeroCuadro = 1;
        this.SeguirMouse = 1;
        this.TiempoTotal = 0.2f;
    }

    public virtual void Start ()
    {
        // For example, NumeroCuadro 3 renames the object to Cuadro_3, and the background it tracks
        // is Fondo_3.
        name = "Cuadro_" + NumeroCuadro;
    }

    public virtual void Update ()
    {
        // Finds the slot's background by name every frame. If it is missing, MiFondo is null and
        // the snap-back below throws.
        MiFondo = GameObject.Find( "Fondo_" + NumeroCuadro );
        // While CuadroNull points at this slot and the slot holds an item, the search moves on to
        // the next slot number. The slot that shows SpriteNull stops the search and becomes
        // ObjetoNull.
        if (CuadrosGenerales.CuadroNull == NumeroCuadro && MiImagen.sprite != SpriteNull)
        {
            CuadrosGenerales.CuadroNull += 1;
        }
        if (CuadrosGenerales.CuadroNull == NumeroCuadro && MiImagen.sprite == SpriteNull)
        {
            CuadrosGenerales.CuadroNull = NumeroCuadro;
            CuadrosGenerales.SumarCuadros = false;
            CuadrosGenerales.ObjetoNull = MiImagen;
        }
        if (SeguirMouse == 0)
        {
            // While held, the slot follows the mouse 20 pixels to its right, and its Button is
            // made non-interactable.
            transform.position = new Vector3(Input.mousePosition.x + 20, Input.mousePosition.y, transform.position.z);
            GetComponent<Button>().interactable = false;
        }
        else
        {
            GetComponent<Button>().interactable = true;
        }
        // Whenever ControlInventario is 1 (the panel parked at y 2000), any held slot is released
        // and placed back on its background every frame.
        if (Inventario.ControlInventario == 1)
        {
            SeguirMouse = 1;
            transform.position = MiFondo.transform.position;
        }
        Tiempo += Time.deltaTime;
    }

    public virtual void OnMouseDown ()
    {
        if (IntercanviarObjetos.CuadroInicial != SpriteNull && Tiempo >= TiempoTotal)
        {
            SpriteAnterior = MiImagen.sprite;
            // The two slots exchange sprites through SpriteAnterior. Clicking the held slot itself
            // just swaps it with itself.
            MiImagen.sprite = IntercanviarObjetos.ObjetoInicial.GetComponent<Cuadro>().MiImagen.sprite;
            IntercanviarObjetos.ObjetoInicial.GetComponent<Cuadro>().MiImagen.sprite = SpriteAnterior;
            IntercanviarObjetos.ObjetoInicial.transform.position = IntercanviarObjetos.ObjetoInicial.GetComponent<Cuadro>().MiFondo.transform.position;
            IntercanviarObjetos.ObjetoInicial.GetComponent<Cuadro>().SeguirMouse = 1;
            IntercanviarObjetos.ObjetoInicial = null;
            IntercanviarObjetos.CuadroInicial = SpriteNull;
            IntercanviarObjetos.ObjetoFinal = null;
            IntercanviarObjetos.CuadroFinal = SpriteNull;
            Tiempo = 0;
            // The empty-slot search starts over from the first hotbar slot after each swap.
            CuadrosGenerales.CuadroNull = -4;
        }
        // The swap above resets Tiempo to 0, so a single click can never swap and then pick up
        // again.
        if (MiImagen.sprite != SpriteNull && IntercanviarObjetos.CuadroInicial == SpriteNull && Tiempo >= TiempoTotal)
        {
            SeguirMouse = 0;
            IntercanviarObjetos.CuadroInicial = MiImagen.sprite;
            IntercanviarObjetos.ObjetoInicial = gameObject;
            Tiempo = 0;
        }
    }
}
