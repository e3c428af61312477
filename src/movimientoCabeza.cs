using UnityEngine;

//movimiento de la cabeza del jugador
public class movimientoCabeza : MonoBehaviour {
	public float velocidad;
}
