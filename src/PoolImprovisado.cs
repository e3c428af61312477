using System.Collections;
using UnityEngine;

public class PoolImprovisado : MonoBehaviour {
    public GameObject ENEMIGO;

    void Start() {
        StartCoroutine(EnemySpawn());
    }

    /// <summary>
    /// Spawns exactly one enemy, 10 seconds after Start, with no loop.
    /// </summary>
    IEnumerator EnemySpawn(){
        yield return new WaitForSeconds(10); // espera 10 segundos
        Instantiate(ENEMIGO, transform.position, Quaternion.identity); //instancia el enemigo donde el objeto esta
    }
}
