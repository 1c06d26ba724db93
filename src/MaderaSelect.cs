/*
 * Manages a stackable material held in the selected slot, using the shared count
 * ObjetosGenerales.CantidadMadera. While selected, the in-hand model is shown and spun. Q drops
 * one unit as a prefab above the player, and right-clicking a Craft-tagged object within 4 units
 * places a crafting piece on it and spends one unit. The slot sprite is cleared whenever the count
 * reaches zero.
 */
using UnityEngine;

[System.Serializable]
public class MaderaSelect : MonoBehaviour
{
	public Sprite MiSprite;

	public GameObject MiPrefab;

	public GameObject Objeto;

	public GameObject MiPrefabParaCraftear;

	public GameObject Cam;

	public virtual void Start()
	{
		this.MiSprite = SpritesGenerales.Madera;
	}

	public virtual void Update()
	{
		if (ObjetoSeleccionado.CuadroSeleccionado.GetComponent<UnityEngine.UI.Image>().sprite == this.MiSprite)
		{
			this.Objeto.SetActive(true);
			// Spins 40 degrees per second about the local z axis, scaled by frame time.
			this.Objeto.transform.Rotate(0, 0, 40 * Time.deltaTime);
		}
		else
		this.Objeto.SetActive(false);
		GameObject Jugador = GameObject.FindWithTag("Player");
		Vector3 MiPosicion = new Vector3(Jugador.transform.position.x, Jugador.transform.position.y + 1, Jugador.transform.position.z);
		if (Input.GetKeyDown(KeyCode.Q) && ObjetoSeleccionado.CuadroSeleccionado.GetComponent<UnityEngine.UI.Image>().sprite == this.MiSprite && Player.CamaraOrvital == 0)
		{
			// The count-of-1 branch runs first so a press drops exactly one. With 2, it is skipped
			// and the next branch leaves 1; in the reverse order, 2 would fall to 0 in one press.
			if (ObjetosGenerales.CantidadMadera == 1)
			{
				ObjetosGenerales.CantidadMadera--;
				Instantiate(this.MiPrefab, MiPosicion, Jugador.transform.rotation);
				ObjetoSeleccionado.CuadroSeleccionado.GetComponent<UnityEngine.UI.Image>().sprite = SpritesGenerales.Null;
				CuadrosGenerales.CuadroNull = -4;
			}

			if (ObjetosGenerales.CantidadMadera >= 2)
			{
				ObjetosGenerales.CantidadMadera--;
				Instantiate(this.MiPrefab, MiPosicion, Jugador.transform.rotation);
				CuadrosGenerales.CuadroNull = -4;
			}
		}

		// Catches counts spent by crafting, which does not clear the slot itself.
		if (ObjetosGenerales.CantidadMadera <= 0 && ObjetoSeleccionado.CuadroSeleccionado.GetComponent<UnityEngine.UI.Image>().sprite == this.MiSprite)
		ObjetoSeleccionado.CuadroSeleccionado.GetComponent<UnityEngine.UI.Image>().sprite = SpritesGenerales.Null;
		RaycastHit Mira = new RaycastHit();
		if (Physics.Raycast(this.Cam.transform.position, this.Cam.transform.forward, out Mira, 4f) && ObjetoSeleccionado.CuadroSeleccionado.GetComponent<UnityEngine.UI.Image>().sprite == this.MiSprite)
		{
			if (Mira.collider.tag == "Craft" && Player.CamaraOrvital == 0 && Input.GetMouseButtonDown(1))
			{
				// Places the piece 0.1 above the crafting target, using the target's rotation.
				Vector3 PosicionCraft = new Vector3(Mira.collider.gameObject.transform.position.x, Mira.collider.gameObject.transform.position.y + 0.1f, Mira.collider.gameObject.transform.position.z);
				Instantiate(this.MiPrefabParaCraftear, PosicionCraft, Mira.collider.gameObject.transform.rotation);
				ObjetosGenerales.CantidadMadera--;
				CuadrosGenerales.CuadroNull = -4;
				if (ObjetosGenerales.CantidadMadera == 1)
				CuadrosGenerales.CuadroNull = -4;
			}
		}
	}
}
