using UnityEngine;

//aocupar fades
public class Fading : MonoBehaviour 
{
	public Texture2D textura;
	public float velocidad = 0.8f;
	
	int opacidad = -1000; 
	float alpha = 1f;
	
	int direccion = -1; // -1 es hacia dentro, 1 es hacia fuera

	void OnGUI ()
	{
		// With velocidad 0.8, a full fade takes 1 / 0.8 = 1.25 seconds.
		alpha += direccion * velocidad * Time.deltaTime; 	
		
		alpha = Mathf.Clamp01 (alpha);
						
		GUI.color = new Color (GUI.color.r, GUI.color.g, GUI.color.b, alpha); // el alpha controla la opacidad

		// Lower GUI depth draws on top, so -1000 keeps the overlay above other OnGUI calls.
		GUI.depth = opacidad; 

		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), textura); //eso es algo nativo de unity
	}
	
	public float comenzarFade (int direction)
	{	
		direccion = direction;
		return (velocidad);
	}
	
	void OnLevelWasLoaded()
	{
		comenzarFade (-1);
	}
}
