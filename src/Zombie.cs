/*
 * Moves a chasing enemy toward the Player-tagged object and makes it hop over solid obstacles.
 * Update aims the head, copies the y component of the head's rotation into the body's rotation and
 * walks forward while the player is between 2 and 20 units away. OnTriggerEnter and OnTriggerExit
 * use the Moviendome flag to allow one hop per obstacle contact.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public class Zombie : MonoBehaviour
{
    public int Speed;
    public GameObject Cabeza;
    public GameObject Cuerpo;
    public int Moviendome;

    public Zombie()
    {
        Speed = 4;
        Moviendome = 1;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        GameObject player = GameObject.FindWithTag("Player");
        float distance = Vector3.Distance(gameObject.transform.position, player.transform.position);
        // Beyond 20 units nothing changes. While chasing, Moviendome is reset to 0 every frame.
        if ((distance <= 20f) && (distance > 2f))
        {
            Moviendome = 0;
            Speed = 4;
            Cabeza.transform.LookAt(player.transform.position);
            Quaternion rotacion = transform.rotation;
            rotacion.y = Cabeza.transform.rotation.y;
            transform.rotation = rotacion;
            transform.Translate(0, 0, Speed * Time.deltaTime);
        }
        // Inside 2 units the enemy stands still and hops are blocked.
        if (distance <= 2f)
        {
            Speed = 0;
            Moviendome = 1;
        }
    }

    public virtual void OnTriggerEnter(Collider Otro)
    {
        if ((!Otro.gameObject.GetComponent<Collider>().isTrigger) && (Moviendome == 0))
        {
            // Sets vertical velocity to 6 while keeping horizontal motion, then adds a small
            // forward push.
            GetComponent<Rigidbody>().velocity = new Vector3(
                GetComponent<Rigidbody>().velocity.x,
                6,
                GetComponent<Rigidbody>().velocity.z
            );
            GetComponent<Rigidbody>().AddForce(transform.forward * 100);
            Moviendome = 1;
        }
    }

    public virtual void OnTriggerExit(Collider Otro)
    {
        if (
            (!Otro.gameObject.GetComponent<Collider>().isTrigger)
            && (Moviendome == 1)
        )
            Moviendome = 0;
    }
}
