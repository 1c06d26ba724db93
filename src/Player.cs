/*
 * Shows health as text and as a fill image. While CamaraOrvital is 0, the player turns about Y
 * from HorizontalRotate. Health drains whenever any Dino-tagged object is close. Health is clamped
 * to 0–100 and saved to PlayerPrefs under HP every frame.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.Utility;
using Random = UnityEngine.Random;

[Serializable]
public class Player : MonoBehaviour
{
    public Text HpText;
    public Image HpImage;
    public float Health;
    [NonSerialized]
    public static int CamaraOrvital;
    public int RSpeed;
    public int Inventario;

    public Player()
    {
        this.Health = 100;
        this.RSpeed = 4;
        this.Inventario = 1;
    }

    public virtual void Start ()
    {
        CamaraOrvital = 0;
        Inventario = 1;
        PlayerPrefs.SetInt( "HP" , (int)Health );
    }

    public virtual void Update ()
    {
        // Floor drops the fraction left by the drain, so 87.6 shows as HP 87%.
        HpText.text = "HP " + Mathf.Floor( Health ) + "%";
        HpImage.fillAmount = Health / 100;
        if (Player.CamaraOrvital == 0)
        {
            transform.Rotate( 0 , CrossPlatformInputManager.GetAxis( "HorizontalRotate" ) * RSpeed * Time.deltaTime , 0 );
        }
        GameObject[] Dinos = GameObject.FindGameObjectsWithTag( "Dino" );
        // Distances are truncated to whole units: a dino 2.9 units away counts as 2 and drains
        // health, while one at 3.0 does not. With no Dinos, the minimum stays at 99999999 and no
        // damage is taken.
        int DistanciaMin = 99999999;
        float Distancia = default(float);
        for ( int I = 0 ; I < Dinos.Length ; I++ )
        {
            Distancia = Vector3.Distance( Dinos[I].transform.position , transform.position );
            if (Distancia < DistanciaMin)
            {
                DistanciaMin = (int)Distancia;
            }
        }
        if (DistanciaMin < 3)
        {
            // The drain is 20 HP per second, so full health runs out after 5 seconds near a dino.
            Health -= 20 * Time.deltaTime;
        }
        Health = Mathf.Clamp( Health , 0 , 100 );
        PlayerPrefs.SetInt( "HP" , (int)Health );
    }
}
