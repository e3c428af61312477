using UnityEngine;
using System.Collections;

public class tiempo : MonoBehaviour {
	public int esperar;
	public bool cambiar;
	public GameObject texto;

	
	void Update () {
		texto.GetComponent<TextMesh>().text = "" + esperar;
		//se activa la corrutina hasta que se llegue al siguiente segundo y se repite
		if(cambiar == true){
			StartCoroutine(esperarCambiar());
		}
		if(esperar == -1){
			esperar = 10;
		}

	}
	//corrutina de wait para segundos
	IEnumerator esperarCambiar(){
		cambiar = false;
		yield return new WaitForSeconds(1);
		esperar = esperar - 1;
		cambiar = true;
	}
}
