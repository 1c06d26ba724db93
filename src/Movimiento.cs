/*
 * Moves a CharacterController from the Horizontal and Vertical axes relative to its facing, with
 * jumping and constant gravity, and layers hand animations on top. Input steers only while
 * grounded. In the air the last horizontal velocity is kept, and gravity keeps lowering y. The
 * Tool animation plays whenever the selected hotbar slot's image is not the shared null sprite.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.Utility;
using Random = UnityEngine.Random;

[Serializable]
public class Movimiento : MonoBehaviour
{
    public float speed;
    public float jumpSpeed;
    public float gravity;
    public GameObject Hands;
    private Vector3 moveDirection;

    public Movimiento()
    {
        this.speed = 6;
        this.jumpSpeed = 8;
        this.gravity = 20;
        this.moveDirection = Vector3.zero;
    }

    public virtual void Start ()
    {
        // In legacy Animation, higher layers take priority, so Hacha (4) overrides Correr (3),
        // which overrides Tool (2) and Idle (1).
        Hands.GetComponent<Animation>()["Idle"].layer = 1;
        Hands.GetComponent<Animation>()["Tool"].layer = 2;
        Hands.GetComponent<Animation>()["Correr"].layer = 3;
        Hands.GetComponent<Animation>()["Hacha"].layer = 4;
        Hands.GetComponent<Animation>()["Hacha"].speed = 2;
    }

    public virtual void Update ()
    {
        Animation Anim = Hands.GetComponent<Animation>();
        CharacterController Control = GetComponent<CharacterController>();
        if (Control.isGrounded)
        {
            moveDirection = new Vector3( CrossPlatformInputManager.GetAxis( "Horizontal" ) , 0 , CrossPlatformInputManager.GetAxis( "Vertical" ) );
            moveDirection = transform.TransformDirection( moveDirection );
            // For example, full forward input gives a horizontal velocity of 6 units per second in
            // world space.
            moveDirection *= speed;
            // The keyboard check uses GetButton, so holding Jump launches again on every grounded
            // frame. The cross-platform button needs a fresh press.
            if (Input.GetButton( "Jump" ) || CrossPlatformInputManager.GetButtonDown( "Jump" ))
            {
                moveDirection.y = jumpSpeed;
            }
            if (Input.GetAxis( "Vertical" ) != 0 || Input.GetAxis( "Horizontal" ) != 0 || CrossPlatformInputManager.GetAxis( "Vertical" ) != 0 || CrossPlatformInputManager.GetAxis( "Horizontal" ) != 0)
            {
                Anim.Play( "Correr" );
            }
            else
            {
                Anim.Stop( "Correr" );
                Anim.Play( "Idle" );
            }
        }
        // Gravity is applied every frame, grounded or not. A jump of 8 at gravity 20 reaches its
        // peak after 0.4 s.
        moveDirection.y = moveDirection.y - gravity * Time.deltaTime;
        Control.Move( moveDirection * Time.deltaTime );
        if (ObjetoSeleccionado.CuadroSeleccionado.GetComponent<Image>().sprite != SpritesGenerales.Null)
        {
            Anim.Play( "Tool" );
        }
        else
        {
            Anim.Stop( "Tool" );
        }
    }
}
