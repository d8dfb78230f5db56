using UnityEngine;

public class Plataforma : MonoBehaviour {
	public float velocidad = 5;
	
	// Update is called once per frame
	void Update () {
		// velocidad is degrees per second, so 5 turns once every 72 seconds.
		transform.Rotate(Vector3.up,Time.deltaTime*velocidad);
	}
}
