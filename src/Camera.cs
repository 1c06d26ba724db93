/*
 * Each frame, and only while Player.CamaraOrvital is 0, this pitches the object about its local X
 * axis from the VerticalRotate input.
 */
using System;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.Utility;
using Random = UnityEngine.Random;

[Serializable]
public class Camera : MonoBehaviour
{
    public int RSpeed;

    public Camera()
    {
        this.RSpeed = 4;
    }

    public virtual void Start ()
    {
    }

    public virtual void Update ()
    {
        if (Player.CamaraOrvital == 0)
        {
            // The axis value is negated before scaling, so with RSpeed 4 and a full axis of 1 the
            // object turns -4 degrees per second.
            transform.Rotate( -CrossPlatformInputManager.GetAxis( "VerticalRotate" ) * RSpeed * Time.deltaTime , 0 , 0 );
        }
    }
}
