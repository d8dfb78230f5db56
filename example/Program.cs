using UnityEngine;

/// <summary>
/// Plays as a player would: the splash, Championship, world 1, both of its levels through every
/// checkpoint, then shows the progress the game saved.
/// </summary>
public static class Program {

	public static void Main(){
		Scenes.register();
		logoMitato splash = new GameObject("Splash").AddComponent<logoMitato>();
		splash._timeStamp = 2;
		while(splash){
			Host.runFrame(0.5f);
		}
		Debug.Log("Splash done, scene " + Application.loadedLevel + " loaded");
		// The loading scene's own loader is not among the scripts, so the host moves on to the menu.
		Application.LoadLevel((int)GameManager.Scenes.eMainMenu);
		Host.runFrame(0.1f);
		Scenes.press("Championship");
		Debug.Log("Mode: " + Scenes.get("GameMode").GetComponent<UILabel>().text);
		Scenes.press("Button_01");
		Scenes.press("Button_0101");
		Scenes.press("eNext");
		Scenes.press("Play");
		race();
		Scenes.press("NextLevel");
		race();

		Debug.Log("Saved progress:");
		for(int race = 1; race <= 2; race++){
			Debug.Log("  world 1 level " + race + ": championship score " + PlayerPrefs.GetInt("raceChampionship_" + race) + ", time left " + PlayerPrefs.GetInt("raceChampionshipTime_" + race) + " s");
		}
		Debug.Log("  worlds unlocked: " + PlayerPrefs.GetInt("_worldUnlocked"));
	}

	/// <summary>
	/// Drives the loaded race's bike through its three checkpoints, a few seconds apart.
	/// </summary>
	static void race(){
		Debug.Log("Race in scene " + Application.loadedLevel);
		for(int checkPoint = 1; checkPoint <= 3; checkPoint++){
			Scenes.pass(checkPoint);
			Debug.Log("  checkpoint " + checkPoint + " passed");
			for(int second = 0; second < 3 && checkPoint < 3; second++){
				Host.runFrame(1f);
				Debug.Log("  " + Scenes.get("Time").GetComponent<UILabel>().text);
			}
		}
		Host.runFrame(0.1f);
		Debug.Log("  victory panel shown: " + Scenes.get("VictoryPanel").activeSelf + ", time scale " + Time.timeScale);
	}
}
