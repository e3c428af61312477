using UnityEngine;
using System.Collections;

//hace que el objeto recogido vuelva a aparecer pasado un tiempo
public class Reaparece : MonoBehaviour {
	public bool aparece;
	public float tiempoReaparecer;
	public GameObject Objeto;

	void Update () {
		if(aparece == true){
			aparece = false;
			StartCoroutine(Reaparecer());
		}
	}

	IEnumerator Reaparecer(){
		yield return new WaitForSeconds(tiempoReaparecer);
		Objeto.SetActive(true);
	}
}
