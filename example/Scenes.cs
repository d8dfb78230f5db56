/*
 * Registers a builder for each build index with Host, so Application.LoadLevel makes that scene's
 * objects, and lets a driver reach those objects by name and press them. Each builder first clears
 * the name map, then creates objects through make, which records each one under its name, so get
 * only knows the scene built last. press and pass stand in for input and physics by sending the
 * messages a tap or a trigger contact would raise. press then runs one frame, so scripts created
 * by a load that the press caused get their Start.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The host's part: lays out what each scene of the build holds, in GameManager.Scenes order with
/// the races from 9 on, and presses buttons as a player would.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Keyed by object name, and a repeated name overwrites the earlier entry: get("candado") in
	/// world select returns only world 6's padlock, so tests reach the others through their
	/// parent's FindChild.
	/// </summary>
	private static Dictionary<string, GameObject> _objects = new Dictionary<string, GameObject>();

	/// <summary>
	/// Indices 0 to 8 are the menu scenes, and the loop adds 9 up to 20, twelve races for six
	/// worlds of two levels. Only 0 and 8 get names, so only those two can be loaded through
	/// Application.LoadLevel with a string.
	/// </summary>
	public static void register(){
		add(0, "0.LoadingAssests", loading);
		add(1, null, mainMenu);
		add(2, null, selectWorld);
		add(3, null, selectLevel);
		add(4, null, settings);
		add(5, null, selectCar);
		add(6, null, multiplayer);
		add(7, null, browse);
		add(8, "8.TheRoom", room);
		for(int scene = 9; scene < 9 + 6 * 2; scene++){
			add(scene, null, race);
		}
	}

	/// <summary>
	/// The object of the loaded scene that was built under this name.
	/// </summary>
	public static GameObject get(string name){
		// Throws KeyNotFoundException when nothing of that name was made in the current scene, for
		// example "Bike" outside a race.
		return _objects[name];
	}

	/// <summary>
	/// Presses and releases a button, then lets a frame run as the player's next one would.
	/// </summary>
	public static void press(string name){
		get(name).SendMessage("OnPress", true);
		get(name).SendMessage("OnPress", false);
		// A press that loads another scene leaves the new scripts without Start until this frame;
		// Time.deltaTime for the frame is 0.1 times Time.timeScale.
		Host.runFrame(0.1f);
	}

	/// <summary>
	/// Drives the bike into a checkpoint's trigger, as the physics engine would report it.
	/// </summary>
	public static void pass(int checkPoint){
		get("Bike").SendMessage("OnTriggerEnter", get("CheckPoint0" + checkPoint).GetComponent<BoxCollider>());
	}

	static void add(int buildIndex, string sceneName, System.Action build){
		// Clearing first keeps the previous scene's names out of get: LoadLevel destroys those
		// objects before it calls this builder, and a stale entry would hand back a destroyed
		// object.
		Host.addScene(buildIndex, sceneName, () => { _objects.Clear(); build(); });
	}

	/// <summary>
	/// Each object a builder creates goes through here so get can find it; a parent makes it a
	/// child that the parent's FindChild can return.
	/// </summary>
	static GameObject make(string name, GameObject parent = null, string tag = "Untagged"){
		GameObject made = new GameObject(name);
		if(parent != null){
			made.transform.parent = parent.transform;
		}
		made.tag = tag;
		_objects[name] = made;
		return made;
	}

	/// <summary>
	/// sceneToChange is only stored on the ButtonGUI, and the main menu's Settings button keeps
	/// eNone yet the settings test reaches scene 4 through it, so the scene a press leads to is not
	/// read from this field alone.
	/// </summary>
	static GameObject button(string name, ButtonGUI.Buttons iAm, GameManager.Scenes sceneToChange = GameManager.Scenes.eNone, GameObject parent = null){
		GameObject made = make(name, parent);
		ButtonGUI script = made.AddComponent<ButtonGUI>();
		script._iAm = iAm;
		script._sceneToChange = sceneToChange;
		return made;
	}

	static GameObject hud(string name, ElementHUD.ElementHud iAm, GameObject parent = null){
		GameObject made = make(name, parent);
		made.AddComponent<ElementHUD>()._iAm = iAm;
		return made;
	}

	/// <summary>
	/// A HUD element that is also a panel; children hung under it become inactive in hierarchy
	/// whenever it is deactivated.
	/// </summary>
	static GameObject panel(string name, ElementHUD.ElementHud iAm){
		GameObject made = hud(name, iAm);
		made.AddComponent<UIPanel>();
		return made;
	}

	static void backKey(GameManager.Scenes scene){
		// Each scene gets one BackKey, told where Escape leads; the main menu's eNone goes with
		// quitting, as the back key test shows.
		make("BackKey").AddComponent<AndroidBackButton>().changeScena(scene);
	}

	static void popup(){
		// The holder is tagged "Popup" so the tag search finds it while active; its Boton starts
		// inactive, so Boton's ButtonGUI gets Awake only when it is first activated.
		GameObject boton = button("Boton", ButtonGUI.Buttons.ePopUp, GameManager.Scenes.eNone, make("Popup", null, "Popup"));
		boton.SetActive(false);
	}

	static void loading(){
		GameObject manager = make("GameManager");
		// The AudioSource comes first because AddComponent on an active object wakes the new
		// script at once, so GameManager's Awake and OnEnable already find it.
		manager.AddComponent<AudioSource>();
		manager.AddComponent<GameManager>();
	}

	static void mainMenu(){
		// Arcade and Championship both lead to world select; only the mode the press sets tells
		// them apart there.
		button("Arcade", ButtonGUI.Buttons.eQuickGame, GameManager.Scenes.eSelectWorld);
		button("Championship", ButtonGUI.Buttons.eChampionship, GameManager.Scenes.eSelectWorld);
		button("Settings", ButtonGUI.Buttons.eSettings);
		button("Multiplayer", ButtonGUI.Buttons.eMultiplayer, GameManager.Scenes.eMultiplayer);
		button("Facebook", ButtonGUI.Buttons.eFacebook);
		button("Twitter", ButtonGUI.Buttons.eTwitter);
		GameObject ads = make("Ads");
		// Loading this scene logs one AdColony video and two interstitials, as the ads test
		// counts.
		ads.AddComponent<Adup>();
		ads.AddComponent<showintersticial>();
		backKey(GameManager.Scenes.eNone);
	}

	static void selectWorld(){
		button("GameMode", ButtonGUI.Buttons.eGameMode).AddComponent<UILabel>();
		for(int world = 1; world <= 6; world++){
			GameObject worldButton = button("Button_0" + world, ButtonGUI.Buttons.eWorld, GameManager.Scenes.eSelectLevel);
			// The lock state shows on the collider and the candado child: for a locked world the
			// padlock stays active and the collider is disabled.
			worldButton.AddComponent<BoxCollider>();
			make("candado", worldButton);
		}
		backKey(GameManager.Scenes.eMainMenu);
	}

	static void selectLevel(){
		GameObject skin = make("Skin");
		skin.AddComponent<Renderer>();
		Skin script = skin.AddComponent<Skin>();
		script._list = new Texture2D[6];
		script._fixedPosition = new Vector3[6];
		for(int world = 1; world <= 6; world++){
			button("WorldLogo0" + world, ButtonGUI.Buttons.eWorldLogo);
			// Slot world - 1 holds the world's texture, so world 1 fills slot 0.
			script._list[world - 1] = new Texture2D();
			script._list[world - 1].name = "World0" + world;
			// Each x equals its world number, so after a load the Skin's x shows which slot was
			// applied, 3 for world 3.
			script._fixedPosition[world - 1] = new Vector3(world, 0, 0);
			for(int level = 1; level <= 2; level++){
				// Names are Button_0, the world, 0, then the level, so world 2 level 1 is
				// Button_0201; each gets a complete child for the finished mark.
				make("complete", button("Button_0" + world + "0" + level, ButtonGUI.Buttons.eSelectCar, GameManager.Scenes.eSelectCar));
			}
		}
		backKey(GameManager.Scenes.eSelectWorld);
	}

	static void settings(){
		foreach(ButtonGUI.Buttons option in new[] { ButtonGUI.Buttons.eOptionVolume, ButtonGUI.Buttons.eOptionVibration }){
			// Named after the enum value, so the toggles are pressed as "eOptionVolume" and
			// "eOptionVibration"; the settings test checks the depths of the on and off sprites.
			GameObject toggle = button(option.ToString(), option);
			make("SpriteOn", toggle).AddComponent<UISprite>();
			make("SpriteOff", toggle).AddComponent<UISprite>();
		}
		// These two carry UIButton so their defaultColor can mark the control mode in use.
		button("GamePad", ButtonGUI.Buttons.eGamePadMode).AddComponent<UIButton>();
		button("Accelerometer", ButtonGUI.Buttons.eAccelerometerControl).AddComponent<UIButton>();
		button("Back", ButtonGUI.Buttons.eBack, GameManager.Scenes.eMainMenu);
		backKey(GameManager.Scenes.eMainMenu);
	}

	static void selectCar(){
		GameObject bike = make("BikeModel");
		bike.AddComponent<Renderer>();
		foreach(CambiarColor.Tipo tipo in new[] { CambiarColor.Tipo.eBack, CambiarColor.Tipo.eNext }){
			// Each arrow is named from its enum value, "eBack" or "eNext"; both paint the same
			// bike model from the same three colours, white, red and black.
			CambiarColor arrow = make(tipo.ToString()).AddComponent<CambiarColor>();
			arrow.tipo = tipo;
			arrow.target = bike;
			arrow.colores = new[] { Color.white, new Color(1, 0, 0), Color.black };
		}
		button("Play", ButtonGUI.Buttons.eLevel);
		backKey(GameManager.Scenes.eSelectLevel);
	}

	static void multiplayer(){
		button("OnlinePlay", ButtonGUI.Buttons.eOnlinePlay);
		button("Browse", ButtonGUI.Buttons.eBrowse, GameManager.Scenes.eBrowse);
		button("Exit", ButtonGUI.Buttons.eExit, GameManager.Scenes.eMainMenu);
		popup();
		backKey(GameManager.Scenes.eMainMenu);
	}

	static void browse(){
		// The Room holder is tagged "Room", and its child label starts with the text Room Name.
		make("label", make("Room", null, "Room")).AddComponent<UILabel>().text = "Room Name";
		button("Create", ButtonGUI.Buttons.eCreate, GameManager.Scenes.eSelectWorld);
		button("Join", ButtonGUI.Buttons.eJoin);
		popup();
		backKey(GameManager.Scenes.eMultiplayer);
	}

	static void room(){
		button("Play", ButtonGUI.Buttons.eLevel);
		backKey(GameManager.Scenes.eMultiplayer);
	}

	/// <summary>
	/// Checkpoints come before the LevelManager, whose Awake sorts them or, after a reload, removes
	/// them.
	/// </summary>
	static void race(){
		make("Platform").AddComponent<Plataforma>();
		GameObject background = make("Background");
		background.AddComponent<Renderer>();
		background.AddComponent<Fondo>();
		GameObject checkPoints = make("CheckPoints");
		for(int checkPoint = 1; checkPoint <= 3; checkPoint++){
			// Children of one holder, tagged CheckPoint, the tag Motorcycle_Controller's
			// OnTriggerEnter tests for.
			GameObject made = make("CheckPoint0" + checkPoint, checkPoints, "CheckPoint");
			made.AddComponent<BoxCollider>();
			// Spaced 50 apart on x: CheckPoint01 at 0, CheckPoint02 at 50, CheckPoint03 at 100.
			made.transform.position = new Vector3(50 * (checkPoint - 1), 0, 0);
		}
		GameObject network = make("Network");
		PhotonView view = network.AddComponent<PhotonView>();
		view.isMine = true;
		view.viewID = 1;
		LevelManager levelManager = make("LevelManager").AddComponent<LevelManager>();
		levelManager.cpTimes = new float[] { 20, 15 };
		// PhotonPlay goes on the Network object because its photonView is the PhotonView found on
		// its own object.
		levelManager.phoplay = network.AddComponent<PhotonPlay>();

		// The ElementHUD is added after the UILabel, so the label already exists when that script
		// wakes.
		GameObject time = make("Time", panel("HUD", ElementHUD.ElementHud.ePanelHUD));
		time.AddComponent<UILabel>();
		time.AddComponent<ElementHUD>()._iAm = ElementHUD.ElementHud.eTime;
		hud("Pause", ElementHUD.ElementHud.ePause, hud("Buttons", ElementHUD.ElementHud.ePanelButton));
		GameObject pause = panel("PausePanel", ElementHUD.ElementHud.ePanelPause);
		hud("Resume", ElementHUD.ElementHud.eResume, pause);
		hud("Retry", ElementHUD.ElementHud.eRetry, pause);
		hud("ToMainMenu", ElementHUD.ElementHud.eToMainMenu, pause);
		hud("NextLevel", ElementHUD.ElementHud.eNextLevel, panel("VictoryPanel", ElementHUD.ElementHud.ePanelVictory));
		hud("ContinueFall", ElementHUD.ElementHud.eContinueFall, panel("FallPanel", ElementHUD.ElementHud.ePanelFall));
		GameObject online = panel("OnlinePanel", ElementHUD.ElementHud.eOnline);
		make("Result", online).AddComponent<UILabel>();
		hud("OnlineToMainMenu", ElementHUD.ElementHud.eToMainMenu, online);
		bike("Bike", true, 1001);
		backKey(GameManager.Scenes.eGame);
	}

	/// <summary>
	/// A network copy of the bike, built inactive so its view is set before Awake_Controller wakes.
	/// </summary>
	public static GameObject bike(string name, bool isMine, int viewID){
		GameObject made = make(name);
		made.SetActive(false);
		made.AddComponent<Motorcycle_Controller>();
		PhotonView view = made.AddComponent<PhotonView>();
		view.isMine = isMine;
		view.viewID = viewID;
		made.AddComponent<Awake_Controller>();
		make("ButtonHud", made);
		make("EasyTouch", made);
		// Activating wakes the scripts in the order added, Motorcycle_Controller, PhotonView, then
		// Awake_Controller, and then the ButtonHud and EasyTouch children.
		made.SetActive(true);
		return made;
	}
}
