/*
 * Whenever any collider enters the trigger, this spawns two copies of proyectil, one at each spawn
 * point. Both get the same velocity along this object's local forward axis.
 */
using UnityEngine;

//Cuando el player entre el arma empiece a disparar.

public class disparoDralalia : MonoBehaviour
{

	// Object
	public Rigidbody proyectil;
	
	// Lugar
	public GameObject lugarInstantiate1;
	public GameObject lugarInstantiate2;
	
	//Velocidad concreta
	public float velocidad = 10;

	void OnTriggerEnter() {
		Rigidbody instanciarRocket1 = Instantiate(proyectil, lugarInstantiate1.transform.position, Quaternion.identity);
		// The local vector (0,0,velocidad) is turned into world space, so the shots follow this
		// object's facing.
		instanciarRocket1.velocity = transform.TransformDirection( new Vector3(0, 0,   velocidad) );
		
		Rigidbody instanciarRocket2 = Instantiate(proyectil, lugarInstantiate2.transform.position, Quaternion.identity);
		instanciarRocket2.velocity = transform.TransformDirection( new Vector3(0, 0,   velocidad) );
	}

	
}
