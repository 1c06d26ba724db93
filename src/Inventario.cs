/*
 * Toggles the inventory panel with the E key or the Invertory button, with a cooldown of
 * TiempoReutilizacion seconds. ControlInventario 0 raises the panel to PosInventario's height and
 * stops view rotation by setting Player.CamaraOrvital to 1. ControlInventario 1 parks the panel at
 * y 2000 and allows rotation again. Each toggle clears the held sprite and restarts the empty-slot
 * search at -4.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Random = UnityEngine.Random;

[Serializable]
public class Inventario : MonoBehaviour
{
    public GameObject PanelInventario;
    public GameObject PosInventario;
    /// <summary>
    /// Tiempo starts at 0, so any toggle is refused until 2 seconds have passed.
    /// </summary>
    public float Tiempo;
    [NonSerialized]
    public static int ControlInventario;
    public float TiempoReutilizacion;

    public Inventario()
    {
        this.TiempoReutilizacion = 2;
    }

    public virtual void Start ()
    {
        // The panel starts active but parked at y 2000.
        ControlInventario = 1;
        PanelInventario.SetActive( true );
    }

    public virtual void Update ()
    {
        // Copies PanelInventario's scale onto PosInventario.
        PosInventario.transform.localScale = PanelInventario.transform.localScale;
        if (Input.GetKeyDown( KeyCode.E ) || CrossPlatformInputManager.GetButtonDown( "Invertory" ))
        {
            // Both blocks test the same key press, but only one of them can act. The first resets
            // Tiempo to 0, so the second block's Tiempo >= 2 test fails in the same frame.
            if (ControlInventario == 1 && Tiempo >= TiempoReutilizacion)
            {
                Player.CamaraOrvital = 1;
                ControlInventario = 0;
                Tiempo = 0;
                IntercanviarObjetos.CuadroInicial = SpritesGenerales.Null;
                CuadrosGenerales.CuadroNull = -4;
            }
        }
        if (Input.GetKeyDown( KeyCode.E ) || CrossPlatformInputManager.GetButtonDown( "Invertory" ))
        {
            if (ControlInventario == 0 && Tiempo >= TiempoReutilizacion)
            {
                Player.CamaraOrvital = 0;
                ControlInventario = 1;
                Tiempo = 0;
                IntercanviarObjetos.CuadroInicial = SpritesGenerales.Null;
                CuadrosGenerales.CuadroNull = -4;
            }
        }
        if (ControlInventario == 0)
        {
            PanelInventario.transform.position = new Vector3( PanelInventario.transform.position.x , PosInventario.transform.position.y , PanelInventario.transform.position.z );
        }
        if (ControlInventario == 1)
        {
            PanelInventario.transform.position = new Vector3( PanelInventario.transform.position.x , 2000 , PanelInventario.transform.position.z );
        }
        Tiempo += Time.deltaTime;
    }
}
