// Stand-in for Unity's engine: the built-in components that the scripts use. No physics, navigation or rendering.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position;
		Vector3 angulos;
		Transform padre;
		internal List<Transform> hijos = new List<Transform>();

		public Transform parent => padre;

		public void SetParent(Transform p)
		{
			padre?.hijos.Remove(this);
			padre = p;
			p?.hijos.Add(this);
		}

		// En grados, dentro de 0..360.
		public Vector3 localEulerAngles
		{
			get => angulos;
			set => angulos = new Vector3((value.x % 360 + 360) % 360, (value.y % 360 + 360) % 360, (value.z % 360 + 360) % 360);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) => localEulerAngles = new Vector3(angulos.x + xAngle, angulos.y + yAngle, angulos.z + zAngle);

		// Gira v como el objeto: primero en Z, luego en X, luego en Y.
		public Vector3 TransformDirection(Vector3 v)
		{
			float x = angulos.x * MathF.PI / 180, y = angulos.y * MathF.PI / 180, z = angulos.z * MathF.PI / 180;
			v = new Vector3(v.x * MathF.Cos(z) - v.y * MathF.Sin(z), v.x * MathF.Sin(z) + v.y * MathF.Cos(z), v.z);
			v = new Vector3(v.x, v.y * MathF.Cos(x) - v.z * MathF.Sin(x), v.y * MathF.Sin(x) + v.z * MathF.Cos(x));
			return new Vector3(v.x * MathF.Cos(y) + v.z * MathF.Sin(y), v.y, v.z * MathF.Cos(y) - v.x * MathF.Sin(y));
		}
	}

	public class Camera : Behaviour
	{
	}

	public class Animation : Behaviour
	{
		string clip;

		public bool Play(string animation)
		{
			clip = animation;
			return true;
		}

		public bool IsPlaying(string name) => clip == name;
	}

	public class NavMeshAgent : Behaviour
	{
		public Vector3 destination;

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			return true;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool freezeRotation;
	}

	public class MeshRenderer : Component
	{
		public Material material;
	}

	public class TextMesh : Component
	{
		public string text;
		public Color color = Color.white;
	}

	public class Material : Object
	{
	}

	public class Texture2D : Object
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
