using UnityEngine;
using Xunit;

// La escena del stand-in es estatica: las pruebas van de una en una, cada una sobre una escena vacia.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Escena
{
	protected Escena() => Host.Clear();

	protected static T Con<T>(string nombre) where T : Component, new() => new GameObject(nombre).AddComponent<T>();
}
