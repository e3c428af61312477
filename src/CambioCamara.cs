using System.Collections;
using UnityEngine;

//Para cambiar la camara en primera y tercera persona
public class CambioCamara : MonoBehaviour 
{
	
	public GameObject jugadorFPS;
	public GameObject jugadorTPS;
	
	public KeyCode teclaUsar;
	
	public bool puedeCambiar;

	public GameObject armas;
	
	void Update () 
	{	

		if (Input.GetKeyDown(teclaUsar) && jugadorFPS.active && !puedeCambiar) //si la camara esta en primera persona la desactiva y activa la de tercera
		{
			jugadorTPS.SetActive(true);
			jugadorFPS.SetActive(false);
			StartCoroutine(Espera());
			armas.SetActive(true);
		}

		// The flag only flips after the one-second wait, so this check cannot undo the first
		// switch in the same frame or within that second.
		if (Input.GetKeyDown(teclaUsar) && jugadorTPS.active && puedeCambiar) //mismo pero cambiando las camaras
		{
			jugadorTPS.SetActive(false);
			jugadorFPS.SetActive(true);
			StartCoroutine(Espera());
			armas.SetActive(false);
		}
		
	}
	
	/// <summary>
	/// Each call flips puedeCambiar once, so the flag records which view is currently active.
	/// </summary>
	private IEnumerator Espera() //paro segundo para poder usar la tecla de cambio
	{
		yield return new WaitForSeconds(1);
		
		puedeCambiar = !puedeCambiar;
	}
}
