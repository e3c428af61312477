using UnityEngine;
using System.Collections;
//componente animacion activo para poder cambiar las animaciones
public class IAenemigo : MonoBehaviour {
	//target donde apuntar
	public Transform Enemigo;
	public Transform Jugador;

	// nav component
	private NavMeshAgent navComponent;

	public GameObject modeloEnemigo;
	
	//player
	public GameObject playerBruh;
	
	//animaciones
	public string animacionCaminar;
	public string animacionIdle;
	
	//distancia
	public float distanciaSigue = 20f;
	public float distanciaBasta = 5f;
	
	
	//atacar
	public bool atacar = true;
	public bool dentro; //el jugador esta en la zona de ataque
	
	/// <summary>
	/// Both lookups need an object tagged Player to exist when this starts, or they throw.
	/// </summary>
	void Start () {
		playerBruh = GameObject.FindGameObjectWithTag("Player");
		Jugador = GameObject.FindGameObjectWithTag ("Player").transform;
		navComponent = gameObject.GetComponent<NavMeshAgent>(); 
	}
	
	void Update () {
		//saber que distancia hay entre el jugador y el enemigo
		float distancia = Vector3.Distance(Jugador.position, transform.position);
		
		//el enemigo sigue al jugador con esta condicion
		if(distancia <= distanciaSigue){
			if(Jugador){
				//whos the target
				navComponent.SetDestination (Jugador.position);
				//Empieza a caminar
				modeloEnemigo.GetComponent<Animation>().Play(animacionCaminar);
			}else{
				Jugador = gameObject.GetComponent<Transform>();
				//Empieza a caminar
				modeloEnemigo.GetComponent<Animation>().Play(animacionCaminar);
			}
		}
		
		//cuando el jugador no esta cerca de el el enemigo hace una animacion idle
		if(distancia >= distanciaSigue){
			// Empieza animacion de idle
			modeloEnemigo.GetComponent<Animation>().Play(animacionIdle);
		}
	}
	
	void OnTriggerEnter (Collider collider) {
		//Empieza a hacer daño el enemigo al estar dentro de la zona de ataque
		dentro = true;
	}
	
	void OnTriggerExit (Collider collider) {
		//Para de hacer daño el enemigo al salir de la zona de ataque
		dentro = false;
	}
	
	void OnTriggerStay (Collider collider) {
		//cuando de el enemigo se queda dentro de la zona de atque hace daño
		if(atacar){
			// atacar is cleared as soon as the coroutine runs, so staying in the trigger runs only
			// one attack at a time.
			StartCoroutine(atacarOtravez());
		}
	}
	
	private IEnumerator atacarOtravez(){
		atacar = false;
		// The int overload excludes the maximum, so the wait is 2, 3 or 4 seconds and the damage
		// is 1 to 9.
		yield return new WaitForSeconds(Random.Range(2,5));
		if(dentro) playerBruh.GetComponent<vidaJugador>().cantidadVida -= Random.Range(1,10);
		atacar = true;
	}
}
