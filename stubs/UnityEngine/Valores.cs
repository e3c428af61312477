// Stand-in for Unity's engine: the value types and static helpers that the scripts use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

		public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

		public override string ToString() => FormattableString.Invariant($"({x:F1}, {y:F1}, {z:F1})");
	}

	// Aqui una rotacion se guarda como sus angulos de Euler.
	public struct Quaternion
	{
		internal Vector3 euler;

		public static Quaternion identity => default;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) => (this.r, this.g, this.b, this.a) = (r, g, b, a);

		public static Color white => new Color(1, 1, 1, 1);
		public static Color blue => new Color(0, 0, 1, 1);
	}

	// Nada se dibuja: el rectangulo no guarda nada.
	public struct Rect
	{
		public Rect(float x, float y, float width, float height)
		{
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
		public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
	}

	public static class Random
	{
		static System.Random azar = new System.Random();

		public static int Range(int min, int max) => azar.Next(min, max);
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode
	{
		None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
	}

	public static class Input
	{
		static HashSet<KeyCode> abajo = new HashSet<KeyCode>(), pulsadas = new HashSet<KeyCode>();
		static Dictionary<string, float> ejes = new Dictionary<string, float>();

		public static bool GetKeyDown(KeyCode key) => abajo.Contains(key);
		public static bool GetKeyDown(string name) => abajo.Any(k => k.ToString().ToLowerInvariant() == name);
		public static float GetAxis(string axisName) => ejes.TryGetValue(axisName, out var v) ? v : 0f;

		// Lo que el anfitrion hace: la tecla baja en el siguiente cuadro; el eje queda como se pone.
		public static void Press(KeyCode key) => pulsadas.Add(key);
		public static void SetAxis(string axisName, float value) => ejes[axisName] = value;

		internal static void Cuadro()
		{
			abajo = pulsadas;
			pulsadas = new HashSet<KeyCode>();
		}

		internal static void Limpiar()
		{
			abajo.Clear();
			pulsadas.Clear();
			ejes.Clear();
		}
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static bool lockCursor;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class GUI
	{
		public static Color color = Color.white;
		public static int depth;

		public static void DrawTexture(Rect position, Texture2D image)
		{
		}
	}
}
