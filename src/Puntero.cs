/*
 * Acts as the player's interaction pointer: each frame it casts a ray from the camera up to
 * DistanciaMax and acts on the hit object's tag or name and the input pressed. Right-click toggles
 * Chest-tagged objects and objects named Cajon or MiniArmario, using Interactuar and Tiempo as a
 * 0.5 s lockout between toggles. F or the cross-platform Attack button picks up spawned objects by
 * name, writing the item sprite into CuadrosGenerales.ObjetoNull and updating the shared counts in
 * ObjetosGenerales. Right-click also collects finished crafting results. Every action requires
 * Player.CamaraOrvital to be 0.
 */
using UnityEngine;

[System.Serializable]
public class Puntero : MonoBehaviour
{
	public float DistanciaMax;

	public GameObject Cam;

	public int Interactuar;

	public float Tiempo;

	public Puntero() {
		this.DistanciaMax = 4f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Tiempo only advances during the lockout; at 0.5 s both reset, so a second right-click is
		// ignored until then.
		if (this.Interactuar == 1)
		{
			this.Tiempo += Time.deltaTime;
		}

		if (this.Tiempo >= 0.5f)
		{
			this.Interactuar = 0;
			this.Tiempo = 0;
		}

		RaycastHit Mira = new RaycastHit();
		if (Physics.Raycast(this.Cam.transform.position, this.Cam.transform.forward, out Mira, this.DistanciaMax))
		{
			if (Input.GetMouseButtonDown(1) && Mira.collider.tag == "Chest" && Player.CamaraOrvital == 0)
			{
				// Order matters: the first branch sets Interactuar to 1, so the second branch
				// cannot undo the toggle in the same frame. For example, Open 0 plays Clouse and
				// becomes 1, and the Open==1 check is then skipped.
				if (Mira.transform.gameObject.GetComponent<CofreScript>().Open == 0 && this.Interactuar == 0)
				{
					Mira.transform.gameObject.GetComponent<CofreScript>().MiCofre.GetComponent<Animation>().Play("Clouse");
					Mira.transform.gameObject.GetComponent<CofreScript>().Open = 1;
					this.Interactuar = 1;
				}

				if (Mira.transform.gameObject.GetComponent<CofreScript>().Open == 1 && this.Interactuar == 0)
				{
					Mira.transform.gameObject.GetComponent<CofreScript>().MiCofre.GetComponent<Animation>().Play("Open");
					Mira.transform.gameObject.GetComponent<CofreScript>().Open = 0;
					this.Interactuar = 1;
				}
			}

			if (Input.GetMouseButtonDown(1) && Mira.collider.name == "Cajon" && Player.CamaraOrvital == 0)
			{
				// Unlike the chest, the Animator here is taken from the hit object itself.
				if (Mira.transform.gameObject.GetComponent<CajonScript>().Open == 0 && this.Interactuar == 0)
				{
					Mira.transform.gameObject.GetComponent<Animator>().Play("ClouseCajon");
					Mira.transform.gameObject.GetComponent<CajonScript>().Open = 1;
					this.Interactuar = 1;
				}

				if (Mira.transform.gameObject.GetComponent<CajonScript>().Open == 1 && this.Interactuar == 0)
				{
					Mira.transform.gameObject.GetComponent<Animator>().Play("OpenCajon");
					Mira.transform.gameObject.GetComponent<CajonScript>().Open = 0;
					this.Interactuar = 1;
				}
			}

			if (Input.GetMouseButtonDown(1) && Mira.collider.name == "MiniArmario" && Player.CamaraOrvital == 0)
			{
				// Here the Animator is on the object referenced by MiPuerta.
				if (Mira.transform.gameObject.GetComponent<MiniArmarioScript>().Open == 0 && this.Interactuar == 0)
				{
					Mira.transform.gameObject.GetComponent<MiniArmarioScript>().MiPuerta.GetComponent<Animator>().Play("Clouse_MiniArmario");
					Mira.transform.gameObject.GetComponent<MiniArmarioScript>().Open = 1;
					this.Interactuar = 1;
				}

				if (Mira.transform.gameObject.GetComponent<MiniArmarioScript>().Open == 1 && this.Interactuar == 0)
				{
					Mira.transform.gameObject.GetComponent<MiniArmarioScript>().MiPuerta.GetComponent<Animator>().Play("Open_MiniArmario");
					Mira.transform.gameObject.GetComponent<MiniArmarioScript>().Open = 0;
					this.Interactuar = 1;
				}
			}

			// Unity names instantiated objects with a (Clone) suffix, so these names match spawned
			// prefabs.
			if ((Input.GetKeyDown(KeyCode.F) || UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonDown("Attack")) && Mira.collider.name == "LanzarPicoDeMadera(Clone)" && Player.CamaraOrvital == 0)
			{
				// Tool pickups do not check the slot; they write the sprite into
				// CuadrosGenerales.ObjetoNull and destroy the world object.
				CuadrosGenerales.ObjetoNull.sprite = SpritesGenerales.PicoMadera;
				Destroy(Mira.transform.gameObject);
				CuadrosGenerales.CuadroNull = -4;
			}

			if ((Input.GetKeyDown(KeyCode.F) || UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonDown("Attack")) && Mira.collider.name == "LanzarHacha(Clone)" && Player.CamaraOrvital == 0)
			{
				CuadrosGenerales.ObjetoNull.sprite = SpritesGenerales.Hacha;
				Destroy(Mira.transform.gameObject);
				CuadrosGenerales.CuadroNull = -4;
			}

			if ((Input.GetKeyDown(KeyCode.F) || UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonDown("Attack")) && Mira.collider.name == "LanzarLanza(Clone)" && Player.CamaraOrvital == 0)
			{
				CuadrosGenerales.ObjetoNull.sprite = SpritesGenerales.Lanza;
				Destroy(Mira.transform.gameObject);
				CuadrosGenerales.CuadroNull = -4;
			}

			if ((Input.GetKeyDown(KeyCode.F) || UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonDown("Attack")) && Player.CamaraOrvital == 0)
			if (Mira.collider.name == "LanzarMadera(Clone)" || Mira.collider.name == "MaderaCraft(Clone)")
			{
				// The >0 branch runs before the ==0 branch. With 0 wood, the first is skipped and
				// the second sets the sprite and raises the count to 1; in the reverse order, both
				// would run and the count would reach 2. A negative count matches neither, so
				// nothing is collected.
				if (ObjetosGenerales.CantidadMadera > 0)
				{
					CuadrosGenerales.CuadroNull = -4;
					ObjetosGenerales.CantidadMadera++;
					Destroy(Mira.transform.gameObject);
				}

				if (ObjetosGenerales.CantidadMadera == 0)
				{
					CuadrosGenerales.CuadroNull = -4;
					CuadrosGenerales.ObjetoNull.sprite = SpritesGenerales.Madera;
					Destroy(Mira.transform.gameObject);
					ObjetosGenerales.CantidadMadera++;
				}
			}

			if ((Input.GetKeyDown(KeyCode.F) || UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonDown("Attack")) && Player.CamaraOrvital == 0)
			if (Mira.collider.name == "LanzarTablon(Clone)" || Mira.collider.name == "TablonCraft(Clone)")
			{
				// Same stacking rule as wood: only a pickup into an empty stack sets the slot
				// sprite.
				if (ObjetosGenerales.CantidadTablon > 0)
				{
					ObjetosGenerales.CantidadTablon++;
					Destroy(Mira.transform.gameObject);
					CuadrosGenerales.CuadroNull = -4;
				}

				if (ObjetosGenerales.CantidadTablon == 0)
				{
					CuadrosGenerales.ObjetoNull.sprite = SpritesGenerales.Tablon;
					Destroy(Mira.transform.gameObject);
					CuadrosGenerales.CuadroNull = -4;
					ObjetosGenerales.CantidadTablon++;
				}
			}

			if ((Input.GetKeyDown(KeyCode.F) || UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonDown("Attack")) && Player.CamaraOrvital == 0)
			if (Mira.collider.name == "LanzarPalo(Clone)" || Mira.collider.name == "PaloCraft(Clone)")
			{
				// Sticks follow the same order: with 3, the count becomes 4 and the ==0 branch
				// stays false.
				if (ObjetosGenerales.CantidadPalos > 0)
				{
					ObjetosGenerales.CantidadPalos++;
					Destroy(Mira.transform.gameObject);
					CuadrosGenerales.CuadroNull = -4;
				}

				if (ObjetosGenerales.CantidadPalos == 0)
				{
					CuadrosGenerales.ObjetoNull.sprite = SpritesGenerales.Palo;
					Destroy(Mira.transform.gameObject);
					CuadrosGenerales.CuadroNull = -4;
					ObjetosGenerales.CantidadPalos++;
				}
			}

			if (Input.GetMouseButtonDown(1) && Mira.collider.name == "CuencoEnMesaDeCraft" && Player.CamaraOrvital == 0)
			{
				// The result is hidden by disabling its collider and renderer rather than
				// destroyed, and the linked table is flagged with Reset.
				Mira.collider.gameObject.GetComponent<Collider>().enabled = false;
				Mira.collider.gameObject.GetComponent<Renderer>().enabled = false;
				CuadrosGenerales.ObjetoNull.sprite = SpritesGenerales.Cuenco;
				CuadrosGenerales.CuadroNull = -4;
				Mira.collider.gameObject.GetComponent<CraftCuenco>().MiMesa.GetComponent<MesaDeCraft>().Reset = true;
			}

			if (Input.GetMouseButtonDown(1) && Mira.collider.name == "TablonEnMesaDeCraft" && Player.CamaraOrvital == 0)
			{
				Mira.collider.gameObject.GetComponent<Collider>().enabled = false;
				Mira.collider.gameObject.GetComponent<Renderer>().enabled = false;
				// The sprite is set only when no planks are held. For example, 0 becomes 8 with
				// the sprite set, while 3 becomes 11 without it.
				if (ObjetosGenerales.CantidadTablon <= 0)
				CuadrosGenerales.ObjetoNull.sprite = SpritesGenerales.Tablon;
				ObjetosGenerales.CantidadTablon = ObjetosGenerales.CantidadTablon + 8;
				CuadrosGenerales.CuadroNull = -4;
				Mira.collider.gameObject.GetComponent<CraftTablon>().MiMesa.GetComponent<MesaDeCraft>().Reset = true;
			}

			if (Input.GetMouseButtonDown(1) && Mira.collider.name == "PaloEnMesaDeCraft" && Player.CamaraOrvital == 0)
			{
				Mira.collider.gameObject.GetComponent<Collider>().enabled = false;
				Mira.collider.gameObject.GetComponent<Renderer>().enabled = false;
				// A stick craft yields 4; the sprite is assigned only when the count is 0 or
				// below.
				if (ObjetosGenerales.CantidadPalos <= 0)
				CuadrosGenerales.ObjetoNull.sprite = SpritesGenerales.Palo;
				ObjetosGenerales.CantidadPalos = ObjetosGenerales.CantidadPalos + 4;
				CuadrosGenerales.CuadroNull = -4;
				Mira.collider.gameObject.GetComponent<CraftPalo>().MiMesa.GetComponent<MesaDeCraft>().Reset = true;
			}

			if (Input.GetMouseButtonDown(1) && Mira.collider.name == "PicoMaderaEnMesaDeCraft" && Player.CamaraOrvital == 0)
			{
				// Like the bowl, this yields a single tool without touching any count.
				Mira.collider.gameObject.GetComponent<Collider>().enabled = false;
				Mira.collider.gameObject.GetComponent<Renderer>().enabled = false;
				CuadrosGenerales.ObjetoNull.sprite = SpritesGenerales.PicoMadera;
				CuadrosGenerales.CuadroNull = -4;
				Mira.collider.gameObject.GetComponent<CraftPicoMadera>().MiMesa.GetComponent<MesaDeCraft>().Reset = true;
			}
		}
	}
}
