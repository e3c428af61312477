/*
 * Switches the MeshRenderer on camara between two materials, one switch every tiempo seconds.
 * Update starts at most one coroutine at a time, because cambiar stays true during each wait.
 * activado chooses which coroutine comes next.
 */
using System.Collections;
using UnityEngine;
//"Hace que un objeto cada x cantidad de tiempo cambie de color siendo 2 colores"
public class cosaApollo : MonoBehaviour 
{
	
	public float tiempo; 
	public bool cambiar;
	public bool activado;
	public GameObject camara;
	public Material encendido;
	public Material apagado;
	
	void Update () 
	{ 
		if (!cambiar && !activado)
		{
			StartCoroutine(Activar());	
		}
			
		if(!cambiar && activado)
		{
			StartCoroutine(Desactivar());	
		}
	}
	
	IEnumerator Activar()
	{
		// This is set before the wait so that Update does not start more coroutines in the frames
		// that follow.
		cambiar = true;
		
		yield return new WaitForSeconds(tiempo);
		
		camara.GetComponent<MeshRenderer>().material = encendido;
		activado = true;
		cambiar = false;
	}
	IEnumerator Desactivar()
	{
		cambiar = true;
		
		yield return new WaitForSeconds(tiempo);
		
		camara.GetComponent<MeshRenderer>().material = apagado;
		activado = false;
		cambiar = false;
	}
}
