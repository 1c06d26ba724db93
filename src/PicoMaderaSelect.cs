/*
 * Runs the wooden pickaxe as a held tool: its model shows only while the selected slot carries the
 * pickaxe sprite. A left click plays the swing animation and opens a 1 s cooldown. The strike
 * lands halfway through via Hacha, which casts from the camera up to DistanciaMax and sets Muerto
 * on a hit tree or iron object. Q discards the tool as a prefab above the player and blanks the
 * slot.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class PicoMaderaSelect : MonoBehaviour
{
	public GameObject Cam;

	public GameObject Hand;

	public float DistanciaMax;

	public GameObject Objeto;

	public GameObject MiPrefab;

	public Sprite MiSprite;

	float Tiempo;

	float TiempoTotal;

	float TiempoAtaque;

	int ActivarContador;

	int Activar;

	int con;

	public PicoMaderaSelect() {
		this.DistanciaMax = 4f;
		this.TiempoTotal = 1f;
		this.TiempoAtaque = 0.5f;
		this.ActivarContador = 1;
		this.Activar = 1;
	}

	public virtual void Start()
	{
		this.MiSprite = SpritesGenerales.PicoMadera;
		// An initial 4 s means the cooldown is already over when the first click comes.
		this.Tiempo = 4f;
		this.con = 0;
	}

	public virtual void Update()
	{
		if (ObjetoSeleccionado.CuadroSeleccionado.GetComponent<Image>().sprite == this.MiSprite)
		this.Objeto.SetActive(true);
		else
		this.Objeto.SetActive(false);
		Animation Anima = this.Hand.GetComponent<Animation>();
		if (this.ActivarContador == 0)
		{
			this.Tiempo += Time.deltaTime;
		}

		// con tracks the swing phase: 1 after the click, 2 once the strike has fired, 0 after
		// cooldown. The ==1 test stops repeat strikes within one swing.
		if (this.Tiempo >= this.TiempoAtaque && this.con == 1)
		{
			this.con++;
			this.Activar = 0;
		}

		if (this.Activar == 0)
		{
			this.Hacha();
			this.Activar = 1;
		}

		if (this.Tiempo > this.TiempoTotal)
		{
			this.ActivarContador = 1;
			this.con = 0;
		}

		if (Input.GetMouseButtonDown(0) && this.Tiempo > this.TiempoTotal && ObjetoSeleccionado.CuadroSeleccionado.GetComponent<Image>().sprite == this.MiSprite && Player.CamaraOrvital == 0)
		{
			Anima.Play("Hacha");
			this.ActivarContador = 0;
			this.Tiempo = 0;
			this.con++;
		}

		GameObject Jugador = GameObject.FindWithTag("Player");
		Vector3 MiPosicion = new Vector3(Jugador.transform.position.x, Jugador.transform.position.y + 1, Jugador.transform.position.z);
		// Dropping does not check the swing timer, so Q works even mid-swing.
		if (Input.GetKeyDown(KeyCode.Q) && ObjetoSeleccionado.CuadroSeleccionado.GetComponent<Image>().sprite == this.MiSprite && Player.CamaraOrvital == 0)
		{
			ObjetoSeleccionado.CuadroSeleccionado.GetComponent<Image>().sprite = SpritesGenerales.Null;
			Instantiate(this.MiPrefab, MiPosicion, Jugador.transform.rotation);
			CuadrosGenerales.CuadroNull = -4;
		}
	}

	public virtual void Hacha()
	{
		RaycastHit Mira = new RaycastHit();
		if (Physics.Raycast(this.Cam.transform.position, this.Cam.transform.forward, out Mira, this.DistanciaMax) && ObjetoSeleccionado.CuadroSeleccionado.GetComponent<Image>().sprite == this.MiSprite)
		{
			if (Mira.collider.tag == "Arbol" && Player.CamaraOrvital == 0)
			{
				Mira.transform.gameObject.GetComponent<Madera>().Muerto = true;
			}

			if (Mira.collider.tag == "Iron" && Player.CamaraOrvital == 0)
			{
				Mira.transform.gameObject.GetComponent<Iron>().Muerto = true;
			}
		}
	}
}
