using UnityEngine;

//arma del jugador
public class Disparo : MonoBehaviour {
	public int cantidadCartuchos;
}
