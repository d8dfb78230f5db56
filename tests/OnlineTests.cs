/*
 * Drives the online menus and races through Photon with a simulated host. Each test connects or
 * loads a scene by index, presses named buttons, then checks the connection, the joined room, the
 * loaded scene and which panels show. The inherited Game helpers (load, get, shown, startRace,
 * log) and the Scenes and Host utilities share one scene state, so every test sets that state up
 * before pressing anything.
 */
using UnityEngine;
using Xunit;

public class OnlineTests : Game {

	[Fact]
	public void multiplayerConnectsJoinsATypedRoomAndExitDisconnects(){
		load(1);
		Scenes.press("Multiplayer");
		Assert.True(PhotonNetwork.connected);
		Assert.Equal(6, Application.loadedLevel);
		Assert.Contains("game version 1.0", log.ToString());
		Scenes.press("Browse");
		// Another player opens a room so that Join has one to find, and the text typed into the
		// label picks it by name.
		PhotonNetwork.openRoomAsOtherPlayer("Friends");
		get<UILabel>("label").text = "Friends";
		Scenes.press("Join");
		Assert.Equal("Friends", PhotonNetwork.room.name);
		Assert.True(shown("Boton"));
		// Exit is pressed from a freshly loaded scene 6, and it still disconnects and returns to
		// scene 1.
		load(6);
		Scenes.press("Exit");
		Assert.False(PhotonNetwork.connected);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void onlinePlayShowsThePopupWithoutRoomsElseJoinsOne(){
		PhotonNetwork.ConnectUsingSettings("1.0");
		load(6);
		Scenes.press("OnlinePlay");
		Assert.True(shown("Boton"));
		Assert.Null(PhotonNetwork.room);
		Scenes.press("Boton");
		Assert.False(shown("Boton"));
		// Once a room is open, the same button joins it instead of showing the popup.
		PhotonNetwork.openRoomAsOtherPlayer("Open");
		Scenes.press("OnlinePlay");
		Assert.Equal("Open", PhotonNetwork.room.name);
	}

	[Fact]
	public void createNamesTheRoomFromTheFieldOrMakesOneUp(){
		PhotonNetwork.ConnectUsingSettings("1.0");
		load(7);
		Scenes.press("Create");
		// An empty name field yields "Room" followed by digits, and creating the room also loads
		// scene 2.
		Assert.Matches("^Room [0-9]+$", PhotonNetwork.room.name);
		Assert.Equal(2, Application.loadedLevel);
		load(7);
		get<UILabel>("label").text = "Mine";
		Scenes.press("Create");
		Assert.Equal("Mine", PhotonNetwork.room.name);
	}

	[Fact]
	public void onlineRaceCountsUpAndTheWinnerTellsTheOthers(){
		PhotonNetwork.ConnectUsingSettings("1.0");
		PhotonNetwork.CreateRoom("Race");
		startRace(ButtonGUI.Buttons.eChampionship, 1, 1);
		Host.runFrame(125.1f);
		Assert.Equal("Time: 02:05", get<UILabel>("Time").text);
		Scenes.press("Pause");
		Assert.True(shown("PausePanel"));
		// Unlike the offline pause, pausing online leaves the time scale at 1.
		Assert.Equal(1f, Time.timeScale);
		Scenes.press("Retry");
		Assert.True(shown("HUD"));
		Assert.True(Scenes.get("Bike"));

		Scenes.pass(3);
		Assert.True(shown("OnlinePanel"));
		Assert.Equal("You Win!", get<UILabel>("Result").text);
		Assert.Contains("RPC YouLose sent to Others", log.ToString());
		string finishTime = LevelManager.getPtr().getCurrentTime();
		// Resetting the time scale shows that a zero scale is not what keeps the finish time
		// frozen after the win.
		Time.timeScale = 1;
		Host.runFrame(5f);
		Assert.Equal(finishTime, LevelManager.getPtr().getCurrentTime());
		Scenes.get("Network").SendMessage("YouLose");
		Assert.Equal("You Lose!", get<UILabel>("Result").text);
		Scenes.press("OnlineToMainMenu");
		Assert.False(PhotonNetwork.connected);
	}

	[Fact]
	public void aRemoteBikeCopyIsNotDrivenHere(){
		PhotonNetwork.ConnectUsingSettings("1.0");
		startRace(ButtonGUI.Buttons.eChampionship, 1, 1);
		// The remote copy is named from its prefix and number, and it must not take over the local
		// bike's name or the manager's motorcycle.
		GameObject remote = Scenes.bike("Remote", false, 2002);
		Host.runFrame(0.1f);
		Assert.False(remote.GetComponent<Motorcycle_Controller>().enabled);
		Assert.False(remote.transform.FindChild("ButtonHud").gameObject.activeSelf);
		Assert.False(remote.transform.FindChild("EasyTouch").gameObject.activeSelf);
		Assert.Equal("Remote2002", remote.name);
		Assert.Equal("Bike1001", Scenes.get("Bike").name);
		Assert.Same(get<Motorcycle_Controller>("Bike"), LevelManager.getPtr().getMotorCycle());
	}
}
