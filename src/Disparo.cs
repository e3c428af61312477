using UnityEngine;

//arma del jugador
public class Disparo : MonoBehaviour {
	public float cantidadCartuchos;
}
