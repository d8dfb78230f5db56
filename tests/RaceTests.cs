/*
 * Exercises single-player races through the same Game helpers: the clock, checkpoints, pause,
 * retry, the fall panel, the back key and moving scenery. Most tests start a race with startRace,
 * pass checkpoints with Scenes.pass and advance time with Host.runFrame. They then check panel
 * visibility, the time label, Time.timeScale and the scene index. One test builds checkpoints and
 * a LevelManager by hand to check their ordering and the clock refill without loading a scene.
 */
using UnityEngine;
using Xunit;

public class RaceTests : Game {

	[Fact]
	public void offlineRaceRefillsTheClockAndSavesTheWin(){
		startRace(ButtonGUI.Buttons.eChampionship, 1, 1);
		Assert.Same(get<Motorcycle_Controller>("Bike"), LevelManager.getPtr().getMotorCycle());
		Scenes.pass(1);
		Host.runFrame(5f);
		Assert.Equal("Time: 00:15", get<UILabel>("Time").text);
		Scenes.pass(2);
		Host.runFrame(3f);
		Scenes.pass(3);
		// Passing the last checkpoint ends the race: the victory panel replaces the HUD, time
		// stops and the bike controller is disabled.
		Assert.True(shown("VictoryPanel"));
		Assert.False(shown("HUD"));
		Assert.Equal(0f, Time.timeScale);
		Assert.False(get<Motorcycle_Controller>("Bike").enabled);
		Assert.Equal(15, manager._raceSuccessChampionship[1]);
		Assert.Equal(12, manager._raceSuccessChampionshipTime[1]);

		LevelManager finished = LevelManager.getPtr();
		Scenes.press("NextLevel");
		Assert.Equal(10, Application.loadedLevel);
		// The next level builds a new LevelManager, so a held reference to the old one is stale.
		Assert.NotSame(finished, LevelManager.getPtr());
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void pauseResumeRetryFromTheLastCheckpointAndLeave(){
		startRace(ButtonGUI.Buttons.eChampionship, 1, 1);
		Scenes.pass(1);
		Scenes.press("Pause");
		Assert.True(shown("PausePanel"));
		Assert.False(shown("HUD"));
		Assert.Equal(0f, Time.timeScale);
		Scenes.press("Resume");
		Assert.False(shown("PausePanel"));
		Assert.Equal(1f, Time.timeScale);
		Scenes.pass(2);
		float score = LevelManager.getPtr().getCurrentScore();
		Host.runFrame(5f);

		Scenes.press("Pause");
		Scenes.press("Retry");
		Assert.Equal(9, Application.loadedLevel);
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("CheckPoint").Length);
		// Retry reloads scene 9 and puts the bike back at the last checkpoint passed. The score
		// taken before the extra five seconds also comes back.
		Assert.Equal(50f, Scenes.get("Bike").transform.position.x);
		Assert.Equal(score, LevelManager.getPtr().getCurrentScore());
		Assert.Equal("Time: 00:15", get<UILabel>("Time").text);

		Scenes.press("Pause");
		Scenes.press("ToMainMenu");
		Assert.Equal(1, Application.loadedLevel);
		// The == comparison uses Unity's overloaded equality, which is also true for a destroyed
		// object.
		Assert.True(LevelManager.getPtr() == null);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void clockAtZeroShowsTheFallPanelAndContinueRestoresTheCheckpoint(){
		startRace(ButtonGUI.Buttons.eChampionship, 1, 1);
		Scenes.pass(1);
		Host.runFrame(20f);
		Assert.True(shown("FallPanel"));
		Assert.False(shown("Buttons"));
		Scenes.press("ContinueFall");
		Assert.False(shown("FallPanel"));
		Assert.Equal("Time: 00:19", get<UILabel>("Time").text);
	}

	[Fact]
	public void checkpointsAreSortedByNameAndRefillUntilCpTimesRunsOut(){
		GameObject group = new GameObject("CheckPoints");
		// The checkpoints are created in reverse order at x = 3, 2, 1, so respawning at x = 1
		// after CheckPoint01 shows the manager sorts them by name.
		for(int number = 3; number >= 1; number--){
			GameObject checkPoint = new GameObject("CheckPoint0" + number);
			checkPoint.tag = "CheckPoint";
			checkPoint.transform.parent = group.transform;
			checkPoint.transform.position = new Vector3(number, 0, 0);
		}
		LevelManager levelManager = new GameObject("LevelManager").AddComponent<LevelManager>();
		levelManager.cpTimes = new float[] { 20 };
		// FindChild on the manager's own transform needs the checkpoints to have been moved under
		// it when the component was added.
		levelManager.setCheckPointPass(levelManager.transform.FindChild("CheckPoint01").gameObject);
		Assert.Equal(1f, levelManager.getRespawnPosition().x);
		levelManager.setCheckPointPass(levelManager.transform.FindChild("CheckPoint02").gameObject);
		// After the second checkpoint the clock reads the single cpTimes entry, 20 seconds, shown
		// as "00:20".
		Assert.Equal("00:20", levelManager.getCurrentTime());
		Assert.Equal(0.5f, levelManager.getCurrentScore());
	}

	[Fact]
	public void backKeyPausesThenLeavesTheRace(){
		startRace(ButtonGUI.Buttons.eQuickGame, 1, 1);
		Host.runFrame(0.1f, KeyCode.Escape);
		Assert.True(shown("PausePanel"));
		Assert.Equal(0f, Time.timeScale);
		// A second Escape while paused leaves for scene 3, destroys the manager and restores the
		// time scale.
		Host.runFrame(0.1f, KeyCode.Escape);
		Assert.Equal(3, Application.loadedLevel);
		Assert.True(LevelManager.getPtr() == null);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void platformTurnsAndBackgroundScrollsPerSecond(){
		load(9);
		Host.runFrame(1f);
		// The last argument is the precision in decimal places. After one second the platform has
		// turned 5.5 degrees and the texture offset has moved 0.55.
		Assert.Equal(5.5f, Scenes.get("Platform").transform.eulerAngles.y, 3);
		Assert.Equal(0.55f, get<Renderer>("Background").material.GetTextureOffset("_MainTex").x, 3);
	}
}
