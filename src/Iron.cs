/*
 * Turns a dead iron drop into a pickup. Once Muerto is set, each Update shrinks it, makes it a
 * kinematic trigger and steers it toward the Player-tagged object. On reaching the player, it adds
 * one to the shared iron count and destroys itself.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public class Iron : MonoBehaviour
{
    public bool Muerto;
    public Sprite MiSprite;
    private float Speed;

    public Iron()
    {
        Speed = 4f;
    }

    public virtual void Start()
    {
        Muerto = false;
    }

    public virtual void Update()
    {
        // Reloaded every frame from the shared sprite table.
        MiSprite = SpritesGenerales.Iron;
        Morir();
    }

    public virtual void Morir()
    {
        if (Muerto)
        {
            this.transform.localScale = new Vector3(
                0.1f,
                0.1f,
                0.1f
            );
            GetComponent<Rigidbody>().isKinematic = true;
            GetComponent<Collider>().isTrigger = true;
            GameObject player = GameObject.FindWithTag("Player");
            transform.LookAt(player.transform.position);
            float distance = Vector3.Distance(
                gameObject.transform.position,
                player.transform.position
            );
            // It drifts only within 3 units of the player; at Speed 4 and 60 frames per second, it
            // moves about 0.067 units a frame.
            if (distance <= 3)
                transform.Translate(0, 0, Speed * Time.deltaTime);
            else
                transform.Translate(0, 0, 0);
            if ((distance <= 0.4f) && (ObjetosGenerales.CantidadIron >= 1))
            {
                ObjetosGenerales.CantidadIron++;
                Destroy(gameObject);
            }
            // Only an empty count reaches this branch, because the branch above already raised any
            // positive count to 2 or more. It also writes MiSprite into
            // CuadrosGenerales.ObjetoNull and sets CuadroNull to -4.
            if ((distance <= 0.4f) && (ObjetosGenerales.CantidadIron <= 0))
            {
                CuadrosGenerales.ObjetoNull.sprite = MiSprite;
                CuadrosGenerales.CuadroNull = -4;
                ObjetosGenerales.CantidadIron++;
                Destroy(gameObject);
            }
        }
    }
}
