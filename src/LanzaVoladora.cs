/*
 * Launches a spear with one forward force of 1000 when it starts. When it hits a solid collider
 * that is not tagged Player, it freezes in place. On the next Update, it is replaced by a
 * LanzarLanza instance at the same position and rotation.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public class LanzaVoladora : MonoBehaviour
{
    public int Damage;
    public bool Muerto;
    public GameObject LanzarLanza;

    public LanzaVoladora()
    {
        Damage = 40;
    }

    public virtual void Start()
    {
        GetComponent<Rigidbody>().AddForce(transform.forward * 1000);
    }

    public virtual void Update()
    {
        if (Muerto == true)
        {
            Instantiate(LanzarLanza, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }

    public virtual void OnTriggerEnter(Collider otro)
    {
        if (
            (!otro.gameObject.GetComponent<Collider>().isTrigger)
            && (otro.gameObject.tag != "Player")
        )
        {
            GetComponent<Rigidbody>().useGravity = false;
            GetComponent<Rigidbody>().isKinematic = true;
            Muerto = true;
        }
    }
}
