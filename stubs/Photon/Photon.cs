// Stand-in for Photon PUN and its game server, in-process: the server runs while this client is connected.
using System.Collections.Generic;
using UnityEngine;

namespace Photon {
	public class MonoBehaviour : UnityEngine.MonoBehaviour {
		public PhotonView photonView {
			get { return GetComponent<PhotonView>(); }
		}
	}
}

public class Room {
	public readonly string name;

	public Room(string name) {
		this.name = name;
	}
}

public class PhotonView : UnityEngine.MonoBehaviour {
	public int viewID;
	public bool isMine;

	// The other players run elsewhere: the server relays the call to them.
	public void RPC(string methodName, PhotonTargets target, params object[] parameters) {
		Debug.Log("Photon: RPC " + methodName + " sent to " + target);
	}
}

public static class PhotonNetwork {
	private static bool _connected;
	private static List<Room> _rooms = new List<Room>();
	private static Room _room;

	public static bool connected {
		get { return _connected; }
	}

	/// <summary>
	/// The room joined or created, null outside one.
	/// </summary>
	public static Room room {
		get { return _room; }
	}

	public static void ConnectUsingSettings(string gameVersion) {
		_connected = true;
		Debug.Log("Photon: connected, game version " + gameVersion);
	}

	public static void Disconnect() {
		_connected = false;
		_room = null;
		_rooms.Clear();
	}

	public static Room[] GetRoomList() {
		return _rooms.ToArray();
	}

	public static void CreateRoom(string roomName) {
		_room = new Room(roomName);
		_rooms.Add(_room);
	}

	public static void JoinRoom(string roomName) {
		_room = _rooms.Find(room => room.name == roomName);
		if (_room == null) {
			Debug.Log("Photon: no room named " + roomName);
		}
	}

	// Fills the oldest open room first.
	public static void JoinRandomRoom() {
		_room = _rooms.Count > 0 ? _rooms[0] : null;
	}

	public static void LoadLevel(string levelName) {
		Application.LoadLevel(levelName);
	}

	/// <summary>
	/// Host part: another player opens a room on the server.
	/// </summary>
	public static void openRoomAsOtherPlayer(string roomName) {
		_rooms.Add(new Room(roomName));
	}
}
