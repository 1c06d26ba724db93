/*
 * Lets the player use sticks from the selected slot, counted in ObjetosGenerales.CantidadPalos.
 * The in-hand model shows while the slot holds the stick sprite, and Q drops one stick prefab
 * above the player. Right-clicking a Craft-tagged object within 4 units spawns the crafting piece
 * there and uses one stick.
 */
using UnityEngine;

[System.Serializable]
public class PaloSelect : MonoBehaviour
{
	public Sprite MiSprite;

	public GameObject MiPrefab;

	public GameObject Objeto;

	public GameObject MiPrefabParaCraftear;

	public GameObject Cam;

	public virtual void Start()
	{
		this.MiSprite = SpritesGenerales.Palo;
	}

	public virtual void Update()
	{
		if (ObjetoSeleccionado.CuadroSeleccionado.GetComponent<UnityEngine.UI.Image>().sprite == this.MiSprite)
		this.Objeto.SetActive(true);
		else
		this.Objeto.SetActive(false);
		GameObject Jugador = GameObject.FindWithTag("Player");
		Vector3 MiPosicion = new Vector3(Jugador.transform.position.x, Jugador.transform.position.y + 1, Jugador.transform.position.z);
		if (Input.GetKeyDown(KeyCode.Q) && ObjetoSeleccionado.CuadroSeleccionado.GetComponent<UnityEngine.UI.Image>().sprite == this.MiSprite && Player.CamaraOrvital == 0)
		{
			// With exactly one stick, the drop also empties the slot. The later >= 2 test then
			// sees 0 and is skipped, so one press never removes two.
			if (ObjetosGenerales.CantidadPalos == 1)
			{
				ObjetosGenerales.CantidadPalos--;
				Instantiate(this.MiPrefab, MiPosicion, Jugador.transform.rotation);
				ObjetoSeleccionado.CuadroSeleccionado.GetComponent<UnityEngine.UI.Image>().sprite = SpritesGenerales.Null;
				CuadrosGenerales.CuadroNull = -4;
			}

			if (ObjetosGenerales.CantidadPalos >= 2)
			{
				ObjetosGenerales.CantidadPalos--;
				Instantiate(this.MiPrefab, MiPosicion, Jugador.transform.rotation);
				CuadrosGenerales.CuadroNull = -4;
			}
		}

		// Crafting can bring the count to 0 without touching the slot, so the sprite is cleared
		// here on that frame.
		if (ObjetosGenerales.CantidadPalos <= 0 && ObjetoSeleccionado.CuadroSeleccionado.GetComponent<UnityEngine.UI.Image>().sprite == this.MiSprite)
		ObjetoSeleccionado.CuadroSeleccionado.GetComponent<UnityEngine.UI.Image>().sprite = SpritesGenerales.Null;
		RaycastHit Mira = new RaycastHit();
		if (Physics.Raycast(this.Cam.transform.position, this.Cam.transform.forward, out Mira, 4f) && ObjetoSeleccionado.CuadroSeleccionado.GetComponent<UnityEngine.UI.Image>().sprite == this.MiSprite)
		{
			if (Mira.collider.tag == "Craft" && Player.CamaraOrvital == 0 && Input.GetMouseButtonDown(1))
			{
				// Offsets the spawned piece 0.1 upward so it sits on the crafting target.
				Vector3 PosicionCraft = new Vector3(Mira.collider.gameObject.transform.position.x, Mira.collider.gameObject.transform.position.y + 0.1f, Mira.collider.gameObject.transform.position.z);
				Instantiate(this.MiPrefabParaCraftear, PosicionCraft, Mira.collider.gameObject.transform.rotation);
				ObjetosGenerales.CantidadPalos--;
				CuadrosGenerales.CuadroNull = -4;
			}
		}
	}
}
