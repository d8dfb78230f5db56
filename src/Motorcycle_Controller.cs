using UnityEngine;

/// <summary>
/// The player's bike: it registers with LevelManager, which places it at the last checkpoint
/// passed, and reports the checkpoints it drives through.
/// </summary>
public class Motorcycle_Controller : MonoBehaviour {

	void Start () {
		LevelManager.getPtr().setMotorCycle(this);
		Respawn();
	}

	void OnTriggerEnter(Collider other) {
		if(other.tag == "CheckPoint"){
			LevelManager.getPtr().setCheckPointPass(other.gameObject);
		}
	}

	public void Respawn(){
		transform.position = LevelManager.getPtr().getRespawnPosition();
	}

	public void levelComplete(){
		enabled = false;
	}
}
