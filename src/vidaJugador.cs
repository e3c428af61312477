using UnityEngine;

//vida del jugador, el enemigo se la quita
public class vidaJugador : MonoBehaviour {
	public int cantidadVida;
}
