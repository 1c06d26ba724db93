/*
 * Start pushes a spawned object forward once unless it is named LanzarLanza(Clone). Objects tagged
 * Bloque shrink to 0.12 scale when they enter the DentroDelCofre trigger or touch Cajon. Objects
 * tagged Arma that touch EstanteriaArmas become kinematic and snap to the shelf's PosArmas pose.
 */
using System;
using UnityEngine;
using UnityStandardAssets.Utility;
using Random = UnityEngine.Random;

[Serializable]
public class LanzarObjeto : MonoBehaviour
{
    public virtual void Start ()
    {
        if (name != "LanzarLanza(Clone)")
        {
            // This is a single AddForce in the default Force mode, so the resulting launch speed
            // depends on the body's mass.
            GetComponent<Rigidbody>().AddForce( transform.forward * 150 );
        }
    }

    public virtual void Update ()
    {
    }

    public virtual void OnTriggerEnter ( Collider otro )
    {
        if (otro.name == "DentroDelCofre" && gameObject.tag == "Bloque")
        {
            transform.localScale = new Vector3( 0.12f , 0.12f , 0.12f );
        }
    }

    public virtual void OnCollisionStay ( Collision otro )
    {
        if (otro.gameObject.name == "EstanteriaArmas" && gameObject.tag == "Arma")
        {
            // This runs on every frame of contact. Making the body kinematic stops physics from
            // moving it off the shelf afterward.
            transform.position = otro.gameObject.GetComponent<EstanteriaArmasScript>().PosArmas.transform.position;
            GetComponent<Rigidbody>().isKinematic = true;
            transform.rotation = otro.gameObject.GetComponent<EstanteriaArmasScript>().PosArmas.transform.rotation;
        }
        if (otro.gameObject.name == "Cajon" && gameObject.tag == "Bloque")
        {
            transform.localScale = new Vector3( 0.12f , 0.12f , 0.12f );
        }
    }
}
