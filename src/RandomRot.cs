using System.Collections;
using UnityEngine;

//Esto es un componente que hace que un objeto rote dependiendo de x parametro.
public class RandomRot : MonoBehaviour {

	public bool rotaX;
	public bool rotaY;
	public bool rotaZ;
	
	private bool rotacionMas;
	
	public float velocidad = 100.0f;
	public bool puedeRotar = true;
	private int masOmenos = 1;


	void Start () {
        /* RANDOM ROT */
        GetComponent<Collider>().isTrigger = true;
		// rotacionMas is never set, so it stays false, masOmenos is -1 and the rotation is always
		// negative.
		if (rotacionMas == false){
			masOmenos = -1;
		}
	}
		
	void Update() {
			/* RANDOM ROT */
			if (rotaX && puedeRotar){ //rota en el eje X
				puedeRotar = false;
				// Each turn is a single frame's step, e.g. 100 * 0.016 ≈ 1.6 degrees.
				transform.Rotate(velocidad * Time.deltaTime * masOmenos, 0, 0);
				StartCoroutine(noRotesPerra());
			}
			
			// Once an earlier axis clears puedeRotar, the later axes are skipped, so only the
			// first enabled axis in X, Y, Z order ever turns.
			if (rotaY && puedeRotar){ //rota en el eje Y
				puedeRotar = false;
				transform.Rotate(0, velocidad * Time.deltaTime * masOmenos, 0);
				StartCoroutine(noRotesPerra());
			}
			
			if (rotaZ && puedeRotar){ //rota en el eje Z
				puedeRotar = false;
				transform.Rotate(0, 0, velocidad * Time.deltaTime * masOmenos);
				StartCoroutine(noRotesPerra());
			}
	}
	
	IEnumerator noRotesPerra(){ //hace esto para no rotar seguido haciendo que sea mas realista.
		// The int overload waits 6 to 9 seconds.
		yield return new WaitForSeconds(Random.Range(6, 10));
		puedeRotar = true;
	}
}
