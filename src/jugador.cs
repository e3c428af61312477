/*
 * Tracks sleep, hunger and thirst, shows each on a TextMesh every frame, and lowers each by a
 * fixed amount on its own timer. A new round of the three decrement coroutines starts only after
 * tiempoMaximo seconds, gated by puedeRestar. As sleep falls, each threshold it crosses plays an
 * effect animation, cuts controlador walking speed and slows movimientoCabeza.
 */
using UnityEngine;
using System.Collections;

public class jugador : MonoBehaviour {

		//declarar variables
		public int sueno;
		public float tiempoMenosSueno;
		public int suenoQuitarXTiempo;
		public GameObject valorSueno;
		public string[] AnimacionSueño;

		public int hambre;
		public float tiempoMenosHambre;
		public int HambreQuitarXTiempo;
		public GameObject valorHambre;

		public int sed;
		public float tiempoMenosSed;
		public int sedQuitarXTiempo;
		public GameObject valorSed;

		public GameObject efectos;

		public float tiempoMaximo;
		public bool puedeRestar = true;

		public GameObject player;
		public movimientoCabeza cabeza;
		public PauseMenuHorror pausa;
		int suenoAnterior = int.MaxValue; //sueño del frame anterior, para ver que umbral se cruza


	void Update () {

		//convertir el numero entero en tipo string
		valorHambre.GetComponent<TextMesh>().text = "" + hambre;
		valorSueno.GetComponent<TextMesh>().text = "" + sueno;
		valorSed.GetComponent<TextMesh>().text = "" + sed;
		
		//condicion para restar
		if(puedeRestar == true){
			// Cleared before starting the coroutines so later frames start no more until esperar
			// sets it again.
			puedeRestar = false;
			StartCoroutine(menosSueno());
			StartCoroutine(menosHambre());
			StartCoroutine(menosSed());
			StartCoroutine(esperar());
		}
		
		//condiciones del sueño 

		if(sueno <= 50 && sueno > 40 && suenoAnterior > 50){
			efectos.GetComponent<Animation>().Play(AnimacionSueño[0]);
			// The speed cuts add up: passing all four tiers takes 100000 off velocidadCaminar, and
			// nothing here gives it back.
			player.GetComponent<controlador>().velocidadCaminar = player.GetComponent<controlador>().velocidadCaminar - 25000;
			cabeza.velocidad = 0.9F;
			sueno = sueno - 1;
		}
		if(sueno <= 40 && sueno > 30 && suenoAnterior > 40){
			efectos.GetComponent<Animation>().Play(AnimacionSueño[1]);
			player.GetComponent<controlador>().velocidadCaminar = player.GetComponent<controlador>().velocidadCaminar - 25000;
			cabeza.velocidad = 0.8F;
			sueno = sueno - 1;
		}
		if(sueno <= 30 && sueno > 20 && suenoAnterior > 30){
			efectos.GetComponent<Animation>().Play(AnimacionSueño[2]);
			player.GetComponent<controlador>().velocidadCaminar = player.GetComponent<controlador>().velocidadCaminar - 25000;
			cabeza.velocidad = 0.65F;
			sueno = sueno - 1;
		}
		if(sueno <= 20 && suenoAnterior > 20){
			efectos.GetComponent<Animation>().Play(AnimacionSueño[3]);
			player.GetComponent<controlador>().velocidadCaminar = player.GetComponent<controlador>().velocidadCaminar - 25000;
			cabeza.velocidad = 0.5F;
			sueno = sueno - 1;
		}
		// Unlike the tiers, this plays every frame while sleep is 50 or more.
		if(sueno >= 50){
			efectos.GetComponent<Animation>().Play(AnimacionSueño[4]);
		}
		suenoAnterior = sueno;
	
	}


	IEnumerator menosSueno(){
		yield return new WaitForSeconds(tiempoMenosSueno);
		sueno = sueno - suenoQuitarXTiempo;
	}

	IEnumerator menosHambre(){
		yield return new WaitForSeconds(tiempoMenosHambre);
		hambre = hambre - HambreQuitarXTiempo;
	}

	IEnumerator menosSed(){
		yield return new WaitForSeconds(tiempoMenosSed);
		sed = sed - sedQuitarXTiempo;
	}

	IEnumerator esperar(){
		yield return new WaitForSeconds(tiempoMaximo);
		puedeRestar = true;

	}
}
