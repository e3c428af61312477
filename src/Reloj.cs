using UnityEngine;

//reloj principal del juego
public class Reloj : MonoBehaviour {
	public int horas;
	public int minutos;
}
