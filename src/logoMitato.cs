using UnityEngine;

public class logoMitato : MonoBehaviour {

	/// <summary>
	/// Seconds before the loading scene is requested; Time.deltaTime is scaled, so a time scale of
	/// zero stalls it.
	/// </summary>
	public float _timeStamp;//Delay

	void Update () {
		
		//Contador, tiempo a esperal
		_timeStamp -= Time.deltaTime;
		
		//Momento de mostrar, hacerlo pasivo
		if( _timeStamp <= 0f ){
			//Cargamos la escena de carga
			Application.LoadLevel("0.LoadingAssests");
		}
		
	}
}
