using UnityEngine;

//menu de pausa
public class PauseMenuHorror : MonoBehaviour {
}
