/*
 * Handles the plank item while its sprite is in the selected slot. It shows and spins a held
 * model, drops a plank prefab above the player on Q, and places a crafting prefab on a
 * Craft-tagged object that the camera faces on right-click. Both actions spend from the shared
 * plank count and are blocked while Player.CamaraOrvital is not 0.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public class TablonSelect : MonoBehaviour
{
    public Sprite MiSprite;
    public GameObject MiPrefab;
    public GameObject Objeto;
    public GameObject MiPrefabParaCraftear;
    public GameObject Cam;

    public virtual void Start()
    {
        // Read in Start, so it relies on SpritesGenerales having run its Awake first.
        MiSprite = SpritesGenerales.Tablon;
    }

    public virtual void Update()
    {
        if (ObjetoSeleccionado.CuadroSeleccionado.GetComponent<Image>().sprite == MiSprite)
        {
            Objeto.SetActive(true);
            // Spins the held model at 40 degrees a second about its local z axis.
            Objeto.transform.Rotate(0, 0, 40 * Time.deltaTime);
        }
        else
            Objeto.SetActive(false);
        GameObject player = GameObject.FindWithTag("Player");
        Vector3 MiPosicion = new Vector3(player.transform.position.x, player.transform.position.y + 1, player.transform.position.z);
        if (
            (Input.GetKeyDown(KeyCode.Q))
            && (ObjetoSeleccionado.CuadroSeleccionado.GetComponent<Image>().sprite == MiSprite)
            && (Player.CamaraOrvital == 0)
        )
        {
            // With one plank, the drop also empties the slot. With two or more, it only
            // decrements, so a count of 2 becomes 1 and the sprite stays. Both tests cannot pass
            // in the same press.
            if (ObjetosGenerales.CantidadTablon == 1)
            {
                ObjetosGenerales.CantidadTablon--;
                Instantiate(MiPrefab, MiPosicion, player.transform.rotation);
                ObjetoSeleccionado.CuadroSeleccionado.GetComponent<Image>().sprite = SpritesGenerales.Null;
                CuadrosGenerales.CuadroNull = -4;
            }
            if (ObjetosGenerales.CantidadTablon >= 2)
            {
                ObjetosGenerales.CantidadTablon--;
                Instantiate(MiPrefab, MiPosicion, player.transform.rotation);
                CuadrosGenerales.CuadroNull = -4;
            }
        }
        // Clears the slot image whenever the count is 0 or less while the slot still shows a
        // plank.
        if (
            (ObjetosGenerales.CantidadTablon <= 0)
            && (ObjetoSeleccionado.CuadroSeleccionado.GetComponent<Image>().sprite == MiSprite)
        )
            ObjetoSeleccionado.CuadroSeleccionado.GetComponent<Image>().sprite = SpritesGenerales.Null;
        RaycastHit mirar = default(RaycastHit);
        // The ray reaches 4 units from the camera.
        if (
            (
                Physics.Raycast(
                    Cam.transform.position,
                    Cam.transform.forward,
                    out mirar,
                    4f
                )
            )
            && (ObjetoSeleccionado.CuadroSeleccionado.GetComponent<Image>().sprite == MiSprite)
            && (mirar.collider.tag == "Craft")
            && (Player.CamaraOrvital == 0)
            && (Input.GetMouseButtonDown(1))
        )
        {
            // Placed 0.1 units above the Craft object's pivot, using that object's rotation.
            Vector3 PosicionCraft = new Vector3(mirar.collider.gameObject.transform.position.x, mirar.collider.gameObject.transform.position.y + 0.1f, mirar.collider.gameObject.transform.position.z);
            Instantiate(
                MiPrefabParaCraftear,
                PosicionCraft,
                mirar.collider.gameObject.transform.rotation
            );
            ObjetosGenerales.CantidadTablon--;
            CuadrosGenerales.CuadroNull = -4;
        }
    }
}
