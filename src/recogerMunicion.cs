using UnityEngine;

//Tocar items si o si en primera persona
//"sirve para recoger un item con una tecla y poder añadirlo al inventario"

public class recogerMunicion : MonoBehaviour 
{
	public KeyCode botonRecoger;

	public GameObject armaAñadir;
	public float cantidadCartuchosAñadir = 1;

	public GameObject Objeto; //Objeto recogible
	public bool dentro;

	void Update () 
	{
		if(Input.GetKeyDown(botonRecoger) && dentro && Objeto.active) 
		{
			armaAñadir.GetComponent<Disparo>().cantidadCartuchos += cantidadCartuchosAñadir;
			Objeto.SetActive(false);
			Recogido();
		}
	}
	/// <summary>
	/// Any collider entering sets dentro, not just the player.
	/// </summary>
	void OnTriggerEnter()
	{
		dentro = true;
	}
	void OnTriggerExit()
	{
	dentro = false;
	}
	/// <summary>
	/// This needs a Reaparece component on this same object.
	/// </summary>
	void Recogido() //Llama al script que hace que reaparezca el objeto
	{
		gameObject.GetComponent<Reaparece>().aparece = true;
	}
}
