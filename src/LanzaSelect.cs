/*
 * Handles a held throwing weapon with a swing timer. A left click plays the hand animation, and
 * 0.5 s later Lanza spawns the flying object from the camera and empties the selected slot, so
 * each spear is used once. The in-hand model is visible only while the selected slot's sprite
 * equals the spear sprite. Q drops the item as a prefab one unit above the player instead.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class LanzaSelect : MonoBehaviour
{
	public GameObject Cam;

	public GameObject Hand;

	public float DistanciaMax;

	public GameObject Objeto;

	public GameObject MiPrefab;

	public GameObject LanzaVoladora;

	public Sprite MiSprite;

	float Tiempo;

	float TiempoTotal;

	float TiempoAtaque;

	int ActivarContador;

	int Activar;

	int con;

	public LanzaSelect() {
		this.DistanciaMax = 4f;
		this.TiempoTotal = 1f;
		this.TiempoAtaque = 0.5f;
		this.ActivarContador = 1;
		this.Activar = 1;
	}

	public virtual void Start()
	{
		this.MiSprite = SpritesGenerales.Lanza;
		// Starts at 4 so the 1 s cooldown check passes on the first click.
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

		if (this.Tiempo >= this.TiempoAtaque && this.con == 1)
		{
			this.con++;
			this.Activar = 0;
		}

		if (this.Activar == 0)
		{
			this.Lanza();
			this.Activar = 1;
		}

		// Once ActivarContador is 1, Tiempo freezes just above 1, keeping the click gate open
		// until the next click resets it to 0.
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

	public virtual void Lanza()
	{
		// Places the spawned object just under the camera, facing where the camera looks.
		Vector3 MiPosicion = new Vector3(this.Cam.transform.position.x, this.Cam.transform.position.y - 0.01f, this.Cam.transform.position.z);
		if (ObjetoSeleccionado.CuadroSeleccionado.GetComponent<Image>().sprite == this.MiSprite)
		{
			Instantiate(this.LanzaVoladora, MiPosicion, this.Cam.transform.rotation);
			ObjetoSeleccionado.CuadroSeleccionado.GetComponent<Image>().sprite = SpritesGenerales.Null;
			CuadrosGenerales.CuadroNull = -4;
		}
	}
}
