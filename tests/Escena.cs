using UnityEngine;
using Xunit;

// La escena del stand-in es estatica: las pruebas van de una en una, cada una sobre una escena vacia.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Escena
{
	protected Escena() => Host.Clear();

	protected static T Con<T>(string nombre) where T : Component, new() => new GameObject(nombre).AddComponent<T>();

	protected static GameObject Inactivo(string tag)
	{
		var o = new GameObject(tag) { tag = tag };
		o.SetActive(false);
		return o;
	}

	protected static string Texto(GameObject o) => o.GetComponent<TextMesh>().text;

	protected static void Correr(float segundos) => Host.Run(segundos, 0.1f);

	protected static void Pulsar(KeyCode tecla)
	{
		Input.Press(tecla);
		Host.Frame(0.1f);
	}
}
