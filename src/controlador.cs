using UnityEngine;

//controlador del jugador
public class controlador : MonoBehaviour {
	public float velocidadCaminar;
}
