/*
 * Shifts the renderer's main texture sideways every frame so that it scrolls.
 */
using UnityEngine;

public class Fondo : MonoBehaviour {
	public float velocidad = 0.5f;
	
	void Update ()
	{
		Vector2 desplazamiento = renderer.material.GetTextureOffset ("_MainTex");
		// Scaling by deltaTime keeps speed frame-rate independent: 0.5 moves half a texture width
		// per second.
		desplazamiento.x += velocidad * Time.deltaTime;
		renderer.material.SetTextureOffset("_MainTex",desplazamiento);
	}
}
