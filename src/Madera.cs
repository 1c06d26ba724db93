/*
 * Turns a dead wood drop into a pickup. After Muerto is set elsewhere, each Update shrinks the
 * object to a tenth, stops physics and makes its collider a trigger. It then faces and approaches
 * the Player-tagged object and, when close enough, adds one to the shared wood count before
 * destroying itself.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public class Madera : MonoBehaviour
{
    public bool Muerto;
    public Sprite MiSprite;
    private float Speed;

    public Madera()
    {
        Speed = 4f;
    }

    public virtual void Start()
    {
        Muerto = false;
    }

    public virtual void Update()
    {
        // Reloaded every frame, so a sprite that becomes available after Start is still picked up.
        MiSprite = SpritesGenerales.Madera;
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
            if (distance <= 3)
                transform.Translate(0, 0, Speed * Time.deltaTime);
            else
                transform.Translate(0, 0, 0);
            // Pickup happens within 0.4 units; the two branches split on whether the player
            // already held wood.
            if ((distance <= 0.4f) && (ObjetosGenerales.CantidadMadera >= 1))
            {
                ObjetosGenerales.CantidadMadera++;
                Destroy(gameObject);
            }
            // Only reached when the count was 0 or less, since the branch above leaves any
            // positive count at 2 or more. This first piece also puts the wood sprite into
            // CuadrosGenerales.ObjetoNull and sets CuadroNull to -4.
            if ((distance <= 0.4f) && (ObjetosGenerales.CantidadMadera <= 0))
            {
                CuadrosGenerales.ObjetoNull.sprite = MiSprite;
                CuadrosGenerales.CuadroNull = -4;
                ObjetosGenerales.CantidadMadera++;
                Destroy(gameObject);
            }
        }
    }
}
