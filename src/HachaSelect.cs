/*
 * Drives a held melee tool. Each frame it shows the in-hand model only while the selected
 * inventory slot's sprite matches this tool's sprite. A left click starts a swing, and the hit is
 * applied half a second later. Update runs a small timer state machine over Tiempo, con, Activar
 * and ActivarContador, and calls Hacha once per swing to raycast from the camera and flag a struck
 * tree or iron object. Pressing Q instead drops the tool as a prefab above the player and empties
 * the slot.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class HachaSelect : MonoBehaviour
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

	public HachaSelect() {
		this.DistanciaMax = 4f;
		this.TiempoTotal = 1f;
		this.TiempoAtaque = 0.5f;
		this.ActivarContador = 1;
		this.Activar = 1;
	}

	public virtual void Start()
	{
		this.MiSprite = SpritesGenerales.Hacha;
		// Starting above TiempoTotal (1) lets the very first click swing immediately.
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

		// Example: a click at t=0 sets con to 1; once Tiempo reaches 0.5, con becomes 2, so the
		// hit fires exactly once per swing.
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

		// Past 1 s the timer stops advancing and con clears, which also reopens the click check
		// below.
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
			Mira.transform.gameObject.GetComponent<Madera>().Muerto = true;
			if (Mira.collider.tag == "Iron" && Player.CamaraOrvital == 0)
			Mira.transform.gameObject.GetComponent<Iron>().Muerto = true;
		}
	}
}
