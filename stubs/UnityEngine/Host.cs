// Stand-in for the part of Unity's engine that runs the scripts: the scene, frames, coroutines and delayed destroys.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		internal static List<GameObject> escena = new List<GameObject>();
		internal static List<Coroutine> rutinas = new List<Coroutine>();
		internal static List<(Object obj, double cuando)> destrucciones = new List<(Object, double)>();
		internal static double ahora, siguiente;
		internal static int cuadro;

		// Un cuadro: tiempo, Start, Update, corrutinas que tocan, OnGUI, destrucciones que tocan.
		public static void Frame(float deltaTime)
		{
			ahora = siguiente;
			siguiente += deltaTime;
			cuadro++;
			Time.time = (float)ahora;
			Time.deltaTime = deltaTime;
			Input.Cuadro();
			foreach (var m in Comportamientos())
				if (!m.iniciado && Vivo(m))
				{
					m.iniciado = true;
					m.Llamar("Start");
				}
			foreach (var m in Comportamientos())
				if (m.iniciado && Vivo(m))
					m.Llamar("Update");
			foreach (var r in rutinas.ToList())
				if (!r.duenio.gameObject.active)
					rutinas.Remove(r);
				else if (cuadro > r.cuadro && ahora + 1e-4 >= r.hasta)
					r.Avanzar();
			foreach (var m in Comportamientos())
				if (m.iniciado && Vivo(m))
					m.Llamar("OnGUI");
			foreach (var d in destrucciones.Where(d => ahora + 1e-4 >= d.cuando).ToList())
			{
				destrucciones.Remove(d);
				Destruir(d.obj);
			}
		}

		public static void Run(float seconds, float deltaTime)
		{
			for (int n = (int)Math.Round(seconds / deltaTime); n > 0; n--)
				Frame(deltaTime);
		}

		public static void Clear()
		{
			escena.Clear();
			rutinas.Clear();
			destrucciones.Clear();
			ahora = siguiente = 0;
			cuadro = 0;
			Time.time = Time.deltaTime = 0;
			Input.Limpiar();
		}

		static List<MonoBehaviour> Comportamientos() => escena.SelectMany(o => o.componentes).OfType<MonoBehaviour>().ToList();

		static bool Vivo(MonoBehaviour m) => m && m.enabled && m.gameObject.active;

		static void Destruir(Object o)
		{
			o.destruido = true;
			if (o is Component c)
				c.gameObject.componentes.Remove(c);
			if (o is not GameObject g)
				return;
			escena.Remove(g);
			foreach (var k in g.componentes)
				k.destruido = true;
			foreach (var h in g.transform.hijos)
				Destruir(h.gameObject);
		}
	}
}
