using UnityEngine;

//Esto sirve para eliminar los proyectiles pasado un tiempo

public class eliminarProyectil : MonoBehaviour 
{
	public float tiempoEspera;
	
	void Start () 
	{
		// The lifetime is counted in seconds from Start.
		Destroy(gameObject, tiempoEspera);	
	}
}
