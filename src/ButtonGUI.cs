/*
 * One component serves many menu buttons, with _iAm choosing its role. Start sets up visuals from
 * GameManager state, such as locks, completion marks and toggle sprites. Update keeps the two
 * control-mode buttons coloured. OnPress acts on release by changing GameManager state, loading
 * scenes or calling PhotonNetwork to connect, create, join or leave rooms. Several roles read
 * world and level numbers from fixed two-character slices of the GameObject's name, so renaming
 * these objects changes their behaviour.
 */
using UnityEngine;

public class ButtonGUI : MonoBehaviour {
	
	public enum Buttons
	{
		eGoToScene,
		eQuickGame,
		eChampionship,
		eSettings,
		eBack,
		eWorld,
		eLevel,
		eWorldLogo,
		eGameMode,
		eOptionVolume,
		eOptionVibration,
		eAccelerometerControl,
		eGamePadMode,
		eFacebook,
		eTwitter,
		eSelectCar,
		eOnlinePlay,
		eBrowse,
		eMultiplayer,
		ePopUp,
		eCreate,
		eJoin,
		eExit,
	};
	public Buttons _iAm;
	public GameManager.Scenes _sceneToChange;
	/// <summary>
	/// Captured in Awake, before Start or any press. eSelectCar uses it to choose between a local
	/// scene load and a networked one.
	/// </summary>
	bool connected;
	
	void Awake()
	{
		connected =  PhotonNetwork.connected;
	}
	void Start () {
		switch(_iAm){
		case Buttons.eWorld:
			// The name characters at index 7–8 give the world number. If it is at most the highest
			// unlocked world, the child "candado" is hidden. Otherwise the collider is disabled so
			// the button cannot be pressed.
			if(System.Convert.ToInt32(gameObject.name.Substring(7,2)) <= GameManager.getPtr().getWorld()){
				transform.FindChild("candado").gameObject.SetActive(false);
			}else{
				gameObject.GetComponent<BoxCollider>().enabled = false;
			}
			
			break;
		case Buttons.eSelectCar:
			// The characters at 7–8 give the button's world and those at 9–10 its level. Buttons
			// for other worlds are hidden. The "complete" child shows only if GameManager reports
			// that level done in the current mode.
			if(GameManager.getPtr().getSelectedWorld() != System.Convert.ToInt32(name.Substring(7,2))){
				gameObject.SetActive(false);
			}else{
				if(!GameManager.getPtr().getIsLevelComplete(System.Convert.ToInt32(name.Substring(9,2)))){
					transform.FindChild("complete").gameObject.SetActive(false);
				}
			}
			break;
		case Buttons.eOptionVolume:
			// For on/off toggles, the sprite given depth 2 is drawn over the one with depth 1, so
			// the visible sprite reflects the stored setting. OnPress repeats this after flipping
			// the value.
			if(GameManager.getPtr().getVolume())
			{
				gameObject.transform.FindChild("SpriteOn").GetComponent<UISprite>().depth = 2;
				gameObject.transform.FindChild("SpriteOff").GetComponent<UISprite>().depth = 1;
			}
			else
			{
				gameObject.transform.FindChild("SpriteOn").GetComponent<UISprite>().depth = 1;
				gameObject.transform.FindChild("SpriteOff").GetComponent<UISprite>().depth = 2;
			}
			break;
		case Buttons.eOptionVibration:
			if(GameManager.getPtr().getVibration())
			{
				gameObject.transform.FindChild("SpriteOn").GetComponent<UISprite>().depth = 2;
				gameObject.transform.FindChild("SpriteOff").GetComponent<UISprite>().depth = 1;
			}
			else
			{
				gameObject.transform.FindChild("SpriteOn").GetComponent<UISprite>().depth = 1;
				gameObject.transform.FindChild("SpriteOff").GetComponent<UISprite>().depth = 2;
			}
			break;
		case Buttons.eGamePadMode:
			if(!GameManager.getPtr().getAccelerometerMode()){
				GetComponent<UIButton>().defaultColor = Color.black;
			}else{
				GetComponent<UIButton>().defaultColor = Color.white;
			}
			GetComponent<UIButton>().UpdateColor(true, true);
			break;
		case Buttons.eAccelerometerControl:
			if(GameManager.getPtr().getAccelerometerMode()){
				Debug.Log("hola");
				GetComponent<UIButton>().defaultColor = Color.black;
			}else{
				GetComponent<UIButton>().defaultColor = Color.white;
			}
			GetComponent<UIButton>().UpdateColor(true, true);
			break;
		case Buttons.eGameMode:
			if(!PhotonNetwork.connected)
				GetComponent<UILabel>().text = (GameManager.getPtr().getMode() == Buttons.eChampionship ? "Championship" : "Arcade") + " Mode";
			else
				GetComponent<UILabel>().text = "Multiplayer";
			break;
		case Buttons.eWorldLogo:
			//Desactivamos el logo que no es.
			if(GameManager.getPtr().getSelectedWorld() != System.Convert.ToInt32(name.Substring(9,2))){
				gameObject.SetActive(false);
			}
			break;
		case Buttons.eFacebook:
			break;
		case Buttons.eTwitter:
			break;
		}
	}

	void Update()
	{
		// Runs every frame, so the two control-mode buttons follow changes to accelerometer mode
		// made by either of them. The colours chosen here are the opposite of the ones Start sets.
		switch(_iAm){
		case Buttons.eGamePadMode:
			if(!GameManager.getPtr().getAccelerometerMode()){
				GetComponent<UIButton>().defaultColor = Color.white;
			}else{
				GetComponent<UIButton>().defaultColor = Color.black;
			}
			GetComponent<UIButton>().UpdateColor(true, true);
			break;
		case Buttons.eAccelerometerControl:
			if(GameManager.getPtr().getAccelerometerMode()){
				GetComponent<UIButton>().defaultColor = Color.white;
			}else{
				GetComponent<UIButton>().defaultColor = Color.black;
			}
			GetComponent<UIButton>().UpdateColor(true, true);
			break;
		}
	}
	
	void OnPress(bool isDown){
		// Acting only on release (isDown false) means a press the player slides off still reaches
		// this method with isDown false.
		if(isDown) return;
		switch(_iAm)
		{
		case Buttons.eQuickGame:
		case Buttons.eChampionship:
			// The pressed role itself, eQuickGame or eChampionship, is stored as the game mode
			// that GameManager reads later.
			GameManager.getPtr().setMode(_iAm);
			Application.LoadLevel((int)_sceneToChange);
			break;
		case Buttons.eBack:
			Application.LoadLevel((int)_sceneToChange);
			break;
		case Buttons.eSettings:
			Application.LoadLevel((int)GameManager.Scenes.eSettings);
			break;
		case Buttons.eWorld:
			GameManager.getPtr().setSelectedWorld(System.Convert.ToInt32(gameObject.name.Substring(7,2)));
			Application.LoadLevel((int)_sceneToChange);
			break;
		case Buttons.eOptionVolume:
			GameManager.getPtr().changeVolume();
			if(GameManager.getPtr().getVolume())
			{
				gameObject.transform.FindChild("SpriteOn").GetComponent<UISprite>().depth = 2;
				gameObject.transform.FindChild("SpriteOff").GetComponent<UISprite>().depth = 1;
			}
			else
			{
				gameObject.transform.FindChild("SpriteOn").GetComponent<UISprite>().depth = 1;
				gameObject.transform.FindChild("SpriteOff").GetComponent<UISprite>().depth = 2;
			}
			break;
		case Buttons.eOptionVibration:
			GameManager.getPtr().changeVibration();
			if(GameManager.getPtr().getVibration())
			{
				gameObject.transform.FindChild("SpriteOn").GetComponent<UISprite>().depth = 2;
				gameObject.transform.FindChild("SpriteOff").GetComponent<UISprite>().depth = 1;
			}
			else
			{
				gameObject.transform.FindChild("SpriteOn").GetComponent<UISprite>().depth = 1;
				gameObject.transform.FindChild("SpriteOff").GetComponent<UISprite>().depth = 2;
			}
			break;
		case Buttons.eGamePadMode:
			GameManager.getPtr().setAccelerometerMode(false);
			break;
		case Buttons.eAccelerometerControl:
			GameManager.getPtr().setAccelerometerMode(true);
			break;
		case Buttons.eSelectCar:
			int levelSelected = System.Convert.ToInt32(name.Substring(9,2));
			GameManager.getPtr().setSelectedLevel(levelSelected);
			// Uses the connection state captured in Awake. Offline it loads _sceneToChange. Online
			// it loads through PhotonNetwork so the room's clients follow.
			if(!connected)
			{
				Application.LoadLevel((int)_sceneToChange);
			}else 
			{
				PhotonNetwork.LoadLevel("8.TheRoom");
			}
			break;
			
		case Buttons.eLevel:
			Application.LoadLevel(GameManager.getPtr().getNumScene());
			break;
			
		case Buttons.eOnlinePlay:
			// With no listed rooms, the Popup-tagged object's "Boton" child is shown instead of
			// joining. With one or more rooms, a random one is joined.
			if(PhotonNetwork.GetRoomList().Length == 0)
			{
				GameObject popup = GameObject.FindGameObjectWithTag("Popup");
				if(popup)
				{
					popup.transform.FindChild("Boton").gameObject.SetActive(true);
				}
				
			}
			else 
			{
				PhotonNetwork.JoinRandomRoom();
			}
			break;
		case Buttons.ePopUp:
			gameObject.SetActive(false);
			break;
		case Buttons.eCreate:
			GameObject room =  GameObject.FindGameObjectWithTag("Room");
			if(room)
			{
				UILabel label = room.transform.FindChild("label").GetComponent<UILabel>();
				// The label's placeholder text is ignored, so GameManager keeps its previous name.
				// If that name is empty, getRoomName generates a random one.
				if(label && label.text != "Room Name")
				{
					GameManager.getPtr().setRoomName(label.text);
				}
			}
			// The room is requested, then the scene loads straight away without waiting for a
			// creation result.
			PhotonNetwork.CreateRoom(GameManager.getPtr().getRoomName());
			Application.LoadLevel((int)_sceneToChange);
			break;
		case Buttons.eJoin:
			GameObject room2 =  GameObject.FindGameObjectWithTag("Room");
			if(room2)
			{
				UILabel label = room2.transform.FindChild("label").GetComponent<UILabel>();
				if(label && label.text != "Room Name")
				{
					// The join happens only when a non-placeholder name was typed. The popup
					// button below is shown in every case.
					PhotonNetwork.JoinRoom(label.text);
				}
			}
			GameObject popup2 = GameObject.FindGameObjectWithTag("Popup");
			if(popup2)
			{
				popup2.transform.FindChild("Boton").gameObject.SetActive(true);
			}
			break;
		case Buttons.eFacebook:
			PublicarFacebook();
			break;
		case Buttons.eTwitter:
			PublicarTwitter();
			break;
		case Buttons.eBrowse:
			Application.LoadLevel((int)_sceneToChange);
			break;
		case Buttons.eMultiplayer:
			// The connection uses GameManager.version, then the target scene loads without waiting
			// for the connection.
			PhotonNetwork.ConnectUsingSettings(GameManager.getPtr().version);
			Application.LoadLevel((int)_sceneToChange);
			break;
		case Buttons.eExit:
			if(PhotonNetwork.connected)
			{
				PhotonNetwork.Disconnect();
			}
			// Disconnects first only if connected, so leaving works offline too.
			Application.LoadLevel((int)_sceneToChange);
			break;
		}
	}
	
	void PublicarFacebook()
	{
		// The localized share text is URL-escaped before it is appended to the query string.
		Application.OpenURL("https://www.facebook.com/sharer/sharer.php?quote=" + System.Uri.EscapeDataString(getText()));
	}
	
	void EnviarFacebook()
	{
	}
	
	void PublicarTwitter()
	{
		Application.OpenURL("https://twitter.com/intent/tweet?text=" + System.Uri.EscapeDataString(getText()));
	}
	
	void EnviarTwitter()
	{
		
	}
	
	
	void CambiarEstado()
	{
	}
	
	
	void fadeOut() {
		UIWidget widget = gameObject.transform.FindChild("Label").GetComponent<UIWidget>();
		float fadingTime=2;
		// Each call lowers alpha by 1 / (2 / 0.1) = 0.05. Once alpha drops below zero, it cancels
		// its own repeated invocation and hides the object.
		widget.alpha-=(1/(fadingTime/.1f));
		if(widget.alpha<0) {
			CancelInvoke("fadeOut");
			gameObject.SetActive (false);
		}
	}
	
	struct Textos{
		public const string def = "I'm playing to Trial Racing 2014.";
		public const string Spanish = "Estoy jugando a Trial Racing 2014.";
	};
	
	string getText(){
		// Spanish system languages get the Spanish text. Every other language falls through to the
		// default.
		switch(Application.systemLanguage){
		case SystemLanguage.Spanish:return Textos.Spanish;
		}
		return Textos.def;
	}
}
