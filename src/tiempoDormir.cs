using UnityEngine;

public class tiempoDormir : MonoBehaviour {

	public int tiempoHoras;
	public int tiempoMinutos;

	public GameObject cama;
	public GameObject ObjHora;
	public GameObject ObjMinutos;

	void Update () {
		//condiciones para solo poner un rango de 24 en horas y un rango de 59 y 0 en minutos
		if(tiempoHoras >= 24){
			tiempoHoras = 0;
		}
		if(tiempoHoras <= -1){
			tiempoHoras = 23;
		}
		if(tiempoMinutos >= 60){
			tiempoMinutos = 0;
		}
		if(tiempoMinutos <= -1){
			tiempoMinutos = 59;
		}
		//condiciones para el texto de los minutos y horas 
		if(tiempoMinutos <= 10){
			ObjMinutos.GetComponent<TextMesh>().text = "0" + tiempoMinutos;
		}
		if(tiempoMinutos >= 10){
			ObjMinutos.GetComponent<TextMesh>().text = "" + tiempoMinutos;
		}
		if(tiempoHoras <= 10){
			ObjHora.GetComponent<TextMesh>().text = "0" + tiempoHoras;
		}
		if(tiempoHoras >= 10){
			ObjHora.GetComponent<TextMesh>().text = "" + tiempoHoras;
		}
		Cursor.visible = true;
		Screen.lockCursor = false;
	}
	
	void OnMouseDown(){
		//dar los valores necesarios a la cama (objeto para dormir)
		cama.GetComponent<eventos>().tiempoHorasDormir = tiempoHoras;
		cama.GetComponent<eventos>().tiempoMinutosDormir = tiempoMinutos;
		//aplicar el codigo para que se duerma el jugador
		cama.GetComponent<eventos>().puedeDormir = true;
	}

	void OnMouseEnter(){
		GetComponent<TextMesh>().color = Color.blue;
	}

	void OnMouseExit(){
		GetComponent<TextMesh>().color = Color.white;
	}
}
