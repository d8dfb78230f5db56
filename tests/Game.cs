using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test on a fresh player with the example's scenes, the loading scene loaded and
/// Debug.Log kept in log.
/// </summary>
public abstract class Game {

	protected readonly StringWriter log = new StringWriter();

	protected Game(){
		Host.reset();
		PhotonNetwork.Disconnect();
		System.Console.SetOut(log);
		Scenes.register();
		Application.LoadLevel(0);
	}

	protected static GameManager manager {
		get { return GameManager.getPtr(); }
	}

	protected static void load(int scene){
		Application.LoadLevel(scene);
		Host.runFrame(0.1f);
	}

	protected static T get<T>(string name) where T : Component {
		return Scenes.get(name).GetComponent<T>();
	}

	protected static bool shown(string name){
		return Scenes.get(name).activeSelf;
	}

	protected static void startRace(ButtonGUI.Buttons mode, int world, int level){
		manager.setMode(mode);
		manager.setSelectedWorld(world);
		manager.setSelectedLevel(level);
		load(manager.getNumScene());
	}
}
