using UnityEngine;

public class Skin : MonoBehaviour {

	public Texture2D[] _list;
	public Vector3[] _fixedPosition;
	
	void Start () {
		//obtenemos la escena seleccionada
		int worldIndex = GameManager.getPtr().getSelectedWorld() - 1; //la escena va de 1 a n por usar un index de a un listado lo restamos en base 0 
		
		//acomodamos la posicion del skin en caso de ser necesario
		if( _fixedPosition != null && _fixedPosition.Length > 0 ){
			// Both arrays use the world minus one, so world 3 reads entry 2; each non-empty array
			// needs one entry per world.
			transform.position = _fixedPosition[ worldIndex ];
		}
		
		//tenemos una lista de elemtnos? mostramos el acorde a la escena
		if( _list != null && _list.Length > 0 ){
			renderer.material.mainTexture = _list[ worldIndex ];
		}
		
	}
}
