using UnityEngine;

/// <summary>
/// Tells the racers of an online race who won: the winner's copy sends YouLose to the others.
/// </summary>
public class PhotonPlay : Photon.MonoBehaviour {

	public void YouWin(){
		LevelManager.getPtr().getPanelOnline().transform.FindChild("Result").GetComponent<UILabel>().text = "You Win!";
		photonView.RPC("YouLose", PhotonTargets.Others);
	}

	[RPC]
	void YouLose(){
		LevelManager.getPtr().End(true);
	}
}
