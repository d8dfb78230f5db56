/*
 * Each test starts from Game's fresh player with the loading scene built. It drives GameManager
 * through its setters and the scene buttons through Scenes.press. It then checks what the game
 * keeps: PlayerPrefs values, the loaded build index, labels, sprite depths, colours and the log.
 * Scenes are loaded with load, which also runs one frame so that new scripts get Start, and
 * manager is read through GameManager.getPtr on every use.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class MenuTests : Game {

	[Fact]
	public void firstRunStartsAtWorldOneAndSavedProgressIsReadBack(){
		// With PlayerPrefs empty, only world 1 is unlocked, and volume and vibration start on.
		Assert.Equal(1, manager.getWorld());
		Assert.True(manager.getVolume() && manager.getVibration());
		Assert.Equal(1f, AudioListener.volume);
		manager._worldUnlocked = 3;
		manager.setVibration(false);
		manager.setVolume(false);
		// Saved values outlive load(0), since PlayerPrefs is kept in memory for the run, so the
		// rebuilt loading scene reads them back: world 3, vibration off, volume 0.
		manager.saveData();
		// A restarted game's listener starts at full volume.
		AudioListener.volume = 1;
		load(0);
		Assert.Equal(3, manager.getWorld());
		Assert.False(manager.getVibration());
		Assert.Equal(0f, AudioListener.volume);
	}

	[Fact]
	public void debugFlagsUnlockAllOrWipeTheSave(){
		GameObject holder = new GameObject("Debug");
		// Inactive first, so the flag is set before SetActive(true) runs the GameManager's Awake;
		// the all-levels flag reports world 10.
		holder.SetActive(false);
		GameManager debug = holder.AddComponent<GameManager>();
		debug._allLevels = true;
		holder.SetActive(true);
		Assert.Equal(10, debug.getWorld());

		// The unlock-all state is saved, then a second manager with the wipe flag brings the world
		// and the saved _worldUnlocked back to 1.
		debug.saveData();
		holder = new GameObject("Wipe");
		holder.SetActive(false);
		debug = holder.AddComponent<GameManager>();
		debug._deleteSaveData = true;
		holder.SetActive(true);
		Assert.Equal(1, debug.getWorld());
		Assert.Equal(1, PlayerPrefs.GetInt("_worldUnlocked"));
	}

	[Fact]
	public void splashLoadsTheLoadingSceneAfterItsTime(){
		load(1);
		// Timed at one second and run in half-second frames: after the first frame the menu is
		// still loaded, and after the second the splash has loaded scene 0.
		new GameObject("Splash").AddComponent<logoMitato>()._timeStamp = 1;
		Host.runFrame(0.5f);
		Assert.Equal(1, Application.loadedLevel);
		Host.runFrame(0.5f);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void musicPlaysInMenusAndIsQuieterInRaces(){
		// One AudioSource is held across the loads: it plays in the menu, has volume 0.3 in race 9
		// and is back to 1 in world select.
		AudioSource music = manager.audio;
		load(1);
		Assert.True(music.isPlaying);
		load(9);
		Assert.Equal(0.3f, music.volume);
		load(2);
		Assert.Equal(1f, music.volume);
	}

	[Fact]
	public void gameModeIsKeptAndNamed(){
		load(1);
		// The label names the chosen mode, Arcade Mode or Championship Mode, and reads Multiplayer
		// whenever Photon is connected, whatever the mode.
		Scenes.press("Arcade");
		Assert.Equal(ButtonGUI.Buttons.eQuickGame, manager.getMode());
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal("Arcade Mode", get<UILabel>("GameMode").text);

		manager.setMode(ButtonGUI.Buttons.eChampionship);
		load(2);
		Assert.Equal("Championship Mode", get<UILabel>("GameMode").text);
		PhotonNetwork.ConnectUsingSettings("1.0");
		load(2);
		Assert.Equal("Multiplayer", get<UILabel>("GameMode").text);
	}

	[Fact]
	public void settingsToggleAndControlColoursFollowTheMode(){
		load(1);
		Scenes.press("Settings");
		// Turning volume off mutes AudioListener and sets the off sprite's depth to 2; turning
		// vibration off leaves the on sprite at depth 1.
		Scenes.press("eOptionVolume");
		Assert.False(manager.getVolume());
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(2, Scenes.get("eOptionVolume").transform.FindChild("SpriteOff").GetComponent<UISprite>().depth);
		Scenes.press("eOptionVibration");
		Assert.False(manager.getVibration());
		Assert.Equal(1, Scenes.get("eOptionVibration").transform.FindChild("SpriteOn").GetComponent<UISprite>().depth);

		// The button of the control mode in use is white and the other black; pressing GamePad
		// turns it white.
		Scenes.press("Accelerometer");
		Assert.True(manager.getAccelerometerMode());
		Assert.Equal(Color.white, get<UIButton>("Accelerometer").defaultColor);
		Assert.Equal(Color.black, get<UIButton>("GamePad").defaultColor);
		Scenes.press("GamePad");
		Assert.Equal(Color.white, get<UIButton>("GamePad").defaultColor);
		Scenes.press("Back");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void lockedWorldsKeepThePadlockAndOnlyTheSelectedLogoStays(){
		load(2);
		// On a fresh save only world 1 is open: its padlock is hidden, while world 2 keeps its
		// padlock and its collider is off.
		Assert.False(Scenes.get("Button_01").transform.FindChild("candado").gameObject.activeSelf);
		Assert.True(Scenes.get("Button_02").transform.FindChild("candado").gameObject.activeSelf);
		Assert.False(get<BoxCollider>("Button_02").enabled);
		Scenes.press("Button_01");
		Assert.Equal(1, manager.getSelectedWorld());
		// Choosing world 1 loads level select, build index 3, with only that world's logo active.
		Assert.Equal(3, Application.loadedLevel);
		Assert.True(shown("WorldLogo01"));
		Assert.False(shown("WorldLogo02"));
	}

	[Fact]
	public void levelSelectShowsTheWorldsLevelsAndLoadsTheRace(){
		manager.setMode(ButtonGUI.Buttons.eChampionship);
		manager.setSelectedWorld(1);
		manager.setSelectedLevel(1);
		// A championship win on world 1 level 1 marks only Button_0101 complete, and world 2's
		// buttons are hidden while world 1 is selected.
		manager.levelComplete(10, 5);
		load(3);
		Assert.False(shown("Button_0201"));
		Assert.True(Scenes.get("Button_0101").transform.FindChild("complete").gameObject.activeSelf);
		Assert.False(Scenes.get("Button_0102").transform.FindChild("complete").gameObject.activeSelf);
		// No quick-game score was saved, so the same button shows no complete mark in that mode.
		manager.setMode(ButtonGUI.Buttons.eQuickGame);
		load(3);
		Assert.False(Scenes.get("Button_0101").transform.FindChild("complete").gameObject.activeSelf);

		Scenes.press("Button_0102");
		Assert.Equal(2, manager.getSelectedLevel());
		Assert.Equal(5, Application.loadedLevel);
		Scenes.press("Play");
		// The race for world 1 level 2 is build index 10: races start at 9 with two per world, so
		// 9 + 2 × 0 + 1.
		Assert.Equal(10, Application.loadedLevel);
	}

	[Fact]
	public void levelSelectOnlineGoesToTheRoom(){
		PhotonNetwork.ConnectUsingSettings("1.0");
		manager.setSelectedWorld(1);
		load(3);
		Scenes.press("Button_0101");
		// Online, a level button leads to the room, build index 8, not to car select.
		Assert.Equal(8, Application.loadedLevel);
	}

	[Fact]
	public void colourArrowsShareOneIndexAndWrapBothWays(){
		load(5);
		Material paint = get<Renderer>("BikeModel").material;
		Color[] colores = get<CambiarColor>("eNext").colores;
		// Starts wherever the paint is, then wraps: from index 0, eNext gives 1, 2, 0 and eBack
		// gives 2, 1, 0; adding 3 keeps the back index from going negative.
		int index = System.Array.IndexOf(colores, paint.color);
		for(int step = 1; step <= 3; step++){
			Scenes.press("eNext");
			Assert.Equal(colores[(index + step) % 3], paint.color);
		}
		for(int step = 1; step <= 3; step++){
			Scenes.press("eBack");
			Assert.Equal(colores[(index + 3 - step) % 3], paint.color);
		}
		// The colour last painted is the one the manager keeps.
		Assert.Equal(paint.color, manager.getSelectedColor());
	}

	[Fact]
	public void skinShowsTheSelectedWorld(){
		manager.setSelectedWorld(3);
		load(3);
		// World 3 picks texture World03 and the fixed position whose x is 3.
		Assert.Equal("World03", get<Renderer>("Skin").material.mainTexture.name);
		Assert.Equal(3f, Scenes.get("Skin").transform.position.x);
	}

	[Fact]
	public void adsShowOnStartEnableAndLevelLoad(){
		load(1);
		Assert.Contains("AdColony: video ad", log.ToString());
		// Loading the menu logs one AdColony video and two interstitials; a showintersticial woken
		// with start set adds two more by the end of the next frame.
		int interstitials = log.ToString().Split("AdMob: interstitial").Length - 1;
		Assert.Equal(2, interstitials);
		GameObject holder = new GameObject("Interstitial");
		holder.SetActive(false);
		holder.AddComponent<showintersticial>().start = true;
		holder.SetActive(true);
		Host.runFrame(0.1f);
		Assert.Equal(interstitials + 2, log.ToString().Split("AdMob: interstitial").Length - 1);
	}

	[Fact]
	public void shareOpensTheNetworksPageWithTheText(){
		load(1);
		Scenes.press("Facebook");
		Assert.Contains("OpenURL https://www.facebook.com/sharer/sharer.php?quote=I%27m%20playing%20to%20Trial%20Racing%202014.", log.ToString());
		CultureInfo culture = CultureInfo.CurrentUICulture;
		// A Spanish UI culture makes Application.systemLanguage Spanish, so Twitter gets the
		// Spanish text; the finally block puts the culture back for later tests.
		CultureInfo.CurrentUICulture = new CultureInfo("es-ES");
		try {
			Scenes.press("Twitter");
		} finally {
			CultureInfo.CurrentUICulture = culture;
		}
		Assert.Contains("OpenURL https://twitter.com/intent/tweet?text=Estoy%20jugando%20a%20Trial%20Racing%202014.", log.ToString());
	}

	[Fact]
	public void backKeyQuitsLeavesPhotonBeforeMultiplayerOrLoadsItsScene(){
		load(1);
		// Escape in the main menu quits; from Browse it goes to Multiplayer still connected, and
		// from there to the main menu, disconnecting.
		Host.runFrame(0.1f, KeyCode.Escape);
		Assert.Contains("Application.Quit", log.ToString());

		PhotonNetwork.ConnectUsingSettings("1.0");
		load(7);
		Host.runFrame(0.1f, KeyCode.Escape);
		Assert.Equal(6, Application.loadedLevel);
		Assert.True(PhotonNetwork.connected);
		Host.runFrame(0.1f, KeyCode.Escape);
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(PhotonNetwork.connected);
	}

	[Fact]
	public void sceneNumbersFollowWorldAndLevel(){
		manager.setSelectedWorld(3);
		manager.setSelectedLevel(2);
		// World 3 level 2 is race 14, that is 9 + 2 × 2 + 1; with four worlds open the next race
		// is world 4 level 1 at 15, while after world 4 level 2 the next scene is 1.
		Assert.Equal(14, manager.getNumScene());
		manager._worldUnlocked = 4;
		Assert.Equal(15, manager.getNextScene());
		manager.setSelectedLevel(2);
		manager.setSelectedWorld(4);
		Assert.Equal(1, manager.getNextScene());
	}

	[Fact]
	public void levelCompleteKeepsTheBestPerModeAndUnlocksTheNextWorldOnce(){
		manager.setSelectedWorld(1);
		manager.setSelectedLevel(2);
		manager.setMode(ButtonGUI.Buttons.eQuickGame);
		// Quick-game best score and best time are kept apart: score 30 from the first run, time 9
		// from the second, and the championship time stays 0.
		manager.levelComplete(30, 8);
		manager.levelComplete(20, 9);
		Assert.Equal(30, manager._raceSuccess[2]);
		Assert.Equal(9, manager._raceSuccessTime[2]);
		Assert.Equal(0, manager._raceSuccessChampionshipTime[2]);

		manager.setMode(ButtonGUI.Buttons.eChampionship);
		// In championship, finishing level 2 alone does not unlock world 2, finishing level 1 too
		// does, and a repeat does not move past 2.
		manager.levelComplete(10, 5);
		Assert.Equal(1, manager.getWorld());
		manager.setSelectedLevel(1);
		manager.levelComplete(10, 5);
		Assert.Equal(2, manager.getWorld());
		manager.levelComplete(10, 5);
		Assert.Equal(2, manager.getWorld());
		Assert.Equal(2, PlayerPrefs.GetInt("_worldUnlocked"));
	}
}
