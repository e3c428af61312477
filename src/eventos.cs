/*
 * Runs an object the player uses with E while inside its trigger, for eating, sleeping or exercise
 * depending on which flags are set. Eating and exercise fade the camera, freeze the controlador,
 * advance the Reloj hours and then restore control. Sleeping swaps to a sleep camera and object
 * and waits for puedeDormir, which tiempoDormir.OnMouseDown raises once a wake time is picked.
 * Duerme then restores the view, adds sleep to jugador and sets the clock. puedeUsar blocks reuse
 * while any of these runs.
 */
using UnityEngine;
using System.Collections;

public class eventos : MonoBehaviour {

		public bool puedeUsar = true;
		public bool dentro;
		public bool comida;
		public bool dormir;
		public bool ejercicio;
		public bool puedeDormir;


		public GameObject jugador;
		public GameObject camaraObjetoDormir;
		public GameObject camara;
		public GameObject objetoDormir;
		public GameObject RelojPrincipal;

		public string fadeIn;
		public string fadeOut;

		public int tiempoEsperar;
		public int tiempoAñadirComida;
		public int tiempoHorasDormir;
		public int tiempoMinutosDormir;
		public int tiempoAñadirEjercicio;

	void Update () {
		// This is polled every frame, and Duerme clears the flag at once, so one pick starts one
		// wake-up.
		if(puedeDormir == true){
			StartCoroutine(Duerme());
		}

		// Several of comida, dormir and ejercicio may be set at once, and each one that is set
		// starts its own coroutine on the same key press.
		if (dentro == true && Input.GetKeyDown("e") && puedeUsar == true) {
			if(comida == true){
				StartCoroutine(Comer());
			}
			if(dormir == true){
				StartCoroutine(Dormir());
			}
			if(ejercicio == true){
				StartCoroutine(Ejercicio());
			}
		
		}
	}

	void OnTriggerEnter(Collider Col){
		if (Col.tag == "Player") 
			dentro = true;
	}
	
	void OnTriggerExit(Collider Col){
		if( Col.tag == "Player")
			dentro = false;
	}

	IEnumerator Comer(){
			puedeUsar = false;
			camara.GetComponent<Animation>().Play(fadeIn);
			jugador.GetComponent<controlador>().enabled = false;

		yield return new WaitForSeconds(tiempoEsperar);
			camara.GetComponent<Animation>().Play(fadeOut);
			RelojPrincipal.GetComponent<Reloj>().horas = RelojPrincipal.GetComponent<Reloj>().horas + tiempoAñadirComida;
			jugador.GetComponent<controlador>().enabled = true;

		yield return new WaitForSeconds(5); 
			puedeUsar = true;
	}
	
	IEnumerator Dormir(){
			puedeUsar = false;
			camaraObjetoDormir.GetComponent<Animation>().Play(fadeIn);
			camara.SetActive(false);
			jugador.GetComponent<controlador>().enabled = false;
			jugador.GetComponent<MouseLook>().enabled = false;
			objetoDormir.SetActive(true);

		// puedeUsar stays false here; only Duerme sets it back, after the player wakes.
		yield return new WaitForSeconds(5); 

	}

	IEnumerator Duerme(){
			puedeDormir = false;
			objetoDormir.SetActive(false);
			camara.SetActive(true);
			jugador.GetComponent<controlador>().enabled = true;
			jugador.GetComponent<MouseLook>().enabled = true;
			// With a wake hour of 8 and the clock at 10, only this branch runs and adds 32. With
			// the clock at 6, only the next branch runs and adds 16. With both at 8, both branches
			// run and add 48.
			if(tiempoHorasDormir <= RelojPrincipal.GetComponent<Reloj>().horas){
				jugador.GetComponent<jugador>().sueno = jugador.GetComponent<jugador>().sueno + tiempoHorasDormir * 4; 
			}
			if(tiempoHorasDormir >= RelojPrincipal.GetComponent<Reloj>().horas){
				jugador.GetComponent<jugador>().sueno = jugador.GetComponent<jugador>().sueno + tiempoHorasDormir * 2;
			}

			RelojPrincipal.GetComponent<Reloj>().horas = tiempoHorasDormir;
			RelojPrincipal.GetComponent<Reloj>().minutos = tiempoMinutosDormir;

		yield return new WaitForSeconds(10);
			puedeUsar = true;

	}
	
	IEnumerator Ejercicio(){
			puedeUsar = false;
			camara.GetComponent<Animation>().Play(fadeIn);
			jugador.GetComponent<controlador>().enabled = false;
			
		yield return new WaitForSeconds(tiempoEsperar);
			camara.GetComponent<Animation>().Play(fadeOut);
			RelojPrincipal.GetComponent<Reloj>().horas = RelojPrincipal.GetComponent<Reloj>().horas + tiempoAñadirEjercicio;
			jugador.GetComponent<controlador>().enabled = true;
		
		yield return new WaitForSeconds(5); 
			puedeUsar = true;
	}
}
