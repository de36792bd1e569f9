// Stand-in for the network library and the game's server: an in-process server with this program as
// its one client, plus the remote players the host adds. Rooms, players, instantiation by prefab
// name, RPCs and serialized streams work in process; nothing goes over a network.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Photon
{
	public class MonoBehaviour : UnityEngine.MonoBehaviour
	{
		public PhotonView photonView { get { return GetComponent<PhotonView>(); } }
	}
}

[AttributeUsage(AttributeTargets.Method)]
public class RPC : Attribute { }

public enum PhotonTargets { All, Others, AllBuffered }

public class PhotonPlayer
{
	public string name { get; set; }
	public bool isLocal { get; internal set; }
	internal Room room;
	public bool isMasterClient { get { return room != null && room.players.Count > 0 && room.players[0] == this; } }
	public PhotonPlayer(string name) { this.name = name; }
	public override string ToString() { return name; }
}

public class RoomInfo
{
	internal readonly List<PhotonPlayer> players = new List<PhotonPlayer>();
	public string name { get; internal set; }
	public int playerCount { get { return players.Count; } }
}

public class Room : RoomInfo { }

public class PhotonMessageInfo { }

/// <summary>The values one view's scripts write, or the values the host hands them to read.</summary>
public class PhotonStream
{
	readonly Queue<object> values;
	public PhotonStream(bool write, params object[] received)
	{
		isWriting = write;
		values = new Queue<object>(received);
	}
	public bool isWriting { get; private set; }
	public bool isReading { get { return !isWriting; } }
	public List<object> written = new List<object>();
	public void SendNext(object value) { written.Add(value); }
	public object ReceiveNext() { return values.Dequeue(); }
}

/// <summary>Marks an object as shared over the network; owned by the client that made it.</summary>
public class PhotonView : Photon.MonoBehaviour
{
	public PhotonPlayer owner = PhotonNetwork.spawning;
	// A scene object's view belongs to the room's master client.
	public bool isMine { get { return owner == null ? PhotonNetwork.isMasterClient : owner.isLocal; } }
	/// <summary>What the view's scripts wrote in the last frame.</summary>
	public PhotonStream lastSent;

	public void RPC(string methodName, PhotonTargets target, params object[] parameters)
	{
		if (target == PhotonTargets.Others) return;
		ReceiveRPC(methodName, parameters);
	}

	/// <summary>Runs the view's [RPC] method of that name; for the host, an RPC the other player sent.</summary>
	public void ReceiveRPC(string methodName, params object[] parameters)
	{
		foreach (UnityEngine.MonoBehaviour m in gameObject.GetComponents())
			if (m.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.GetCustomAttribute<RPC>() != null)
				Engine.Send(m, methodName, parameters ?? new object[0]);
	}

	/// <summary>For the host: hands a received stream to this copy's scripts.</summary>
	public void Receive(params object[] values) { Serialize(new PhotonStream(false, values)); }

	/// <summary>Hands a stream to the view's scripts, to write or to read.</summary>
	internal PhotonStream Serialize(PhotonStream stream)
	{
		foreach (UnityEngine.MonoBehaviour m in gameObject.GetComponents())
			Engine.Send(m, "OnPhotonSerializeView", stream, new PhotonMessageInfo());
		return stream;
	}
}

public static class PhotonNetwork
{
	static readonly List<Room> rooms = new List<Room>();
	static readonly List<PhotonPlayer> online = new List<PhotonPlayer>();
	static PhotonPlayer local = new PhotonPlayer("") { isLocal = true };
	static bool connected;
	// The room list as the server sent it when this client entered the lobby; it is not kept up to date.
	static RoomInfo[] lobby = new RoomInfo[0];
	internal static PhotonPlayer spawning;

	public static string playerName { get { return local.name; } set { local.name = value; } }
	public static bool connectedToServer { get { return connected; } }
	public static Room room { get { return local.room; } }
	public static bool isMasterClient { get { return local.isMasterClient; } }
	public static PhotonPlayer[] playerList { get { return room == null ? new PhotonPlayer[0] : room.players.ToArray(); } }
	public static PhotonPlayer[] otherPlayers { get { return playerList.Where(p => !p.isLocal).ToArray(); } }
	public static int countOfPlayers { get { return online.Count + (connected ? 1 : 0); } }
	public static int countOfRooms { get { return rooms.Count; } }
	public static RoomInfo[] GetRoomList() { return lobby; }

	/// <summary>Forgets every room and remote player, and hooks the stand-in into the frame loop.</summary>
	public static void Reset()
	{
		rooms.Clear(); online.Clear(); connected = false; lobby = new RoomInfo[0];
		local = new PhotonPlayer("") { isLocal = true };
		Engine.AfterFrame -= SendViews;
		Engine.AfterFrame += SendViews;
	}

	public static bool ConnectUsingSettings(string gameVersion)
	{
		connected = true;
		Later(() =>
		{
			if (!connected || room != null) return;
			lobby = rooms.Select(r => { RoomInfo i = new RoomInfo { name = r.name }; i.players.AddRange(r.players); return i; }).ToArray();
			Engine.Broadcast("OnJoinedLobby");
		});
		return true;
	}

	static void Later(Action a)
	{
		Action once = null;
		once = () => { Engine.AfterFrame -= once; a(); };
		Engine.AfterFrame += once;
	}

	public static void Disconnect()
	{
		if (!connected) return;
		LeaveRoom();
		connected = false;
	}

	static bool Refused(string op)
	{
		if (!connected) { Debug.LogError(op + " failed: not connected"); return true; }
		if (room != null) { Debug.LogError(op + " failed: already in room " + room.name); return true; }
		return false;
	}

	public static bool CreateRoom(string roomName)
	{
		if (Refused("CreateRoom")) return false;
		if (rooms.Any(r => r.name == roomName)) { Debug.LogError("CreateRoom failed: " + roomName + " exists"); return false; }
		Room r2 = new Room { name = roomName };
		rooms.Add(r2);
		return Enter(r2);
	}

	public static bool JoinRoom(string roomName)
	{
		if (Refused("JoinRoom")) return false;
		Room r = rooms.FirstOrDefault(x => x.name == roomName);
		if (r == null) { Debug.LogError("JoinRoom failed: no room " + roomName); return false; }
		return Enter(r);
	}

	static bool Enter(Room r)
	{
		r.players.Add(local);
		local.room = r;
		Engine.Broadcast("OnJoinedRoom");
		return true;
	}

	public static bool LeaveRoom()
	{
		Room r = room;
		if (r == null) return false;
		r.players.Remove(local);
		local.room = null;
		if (r.players.Count == 0) rooms.Remove(r);
		return true;
	}

	public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, int group)
	{
		return Spawn(prefabName, position, rotation, local);
	}

	/// <summary>For the host: a remote player's copy of a networked object.</summary>
	public static GameObject InstantiateRemote(string prefabName, Vector3 position, Quaternion rotation, PhotonPlayer owner)
	{
		return Spawn(prefabName, position, rotation, owner);
	}

	static GameObject Spawn(string prefabName, Vector3 position, Quaternion rotation, PhotonPlayer owner)
	{
		GameObject prefab = Engine.Prefab(prefabName);
		if (prefab == null) { Debug.LogError("PhotonNetwork.Instantiate: no prefab " + prefabName); return null; }
		spawning = owner;
		try { return (GameObject)UnityEngine.Object.Instantiate(prefab, position, rotation); }
		finally { spawning = null; }
	}

	public static void Destroy(GameObject target)
	{
		if (target == null) { Debug.LogError("PhotonNetwork.Destroy: nothing to destroy"); return; }
		UnityEngine.Object.Destroy(target);
	}

	public static void Destroy(PhotonView target) { Destroy(target == null ? null : target.gameObject); }

	/// <summary>For the host: a remote player online, in this client's room or holding a room of its own.</summary>
	public static PhotonPlayer AddRemotePlayer(string name, string ownRoom = null)
	{
		PhotonPlayer p = new PhotonPlayer(name);
		online.Add(p);
		Room r = ownRoom == null ? room : rooms.FirstOrDefault(x => x.name == ownRoom);
		if (r == null && ownRoom != null) rooms.Add(r = new Room { name = ownRoom });
		if (r == null) return p;
		r.players.Add(p);
		p.room = r;
		if (r == room) Engine.Broadcast("OnPhotonPlayerConnected", p);
		return p;
	}

	/// <summary>For the host: a remote player goes offline.</summary>
	public static void RemoveRemotePlayer(PhotonPlayer p)
	{
		online.Remove(p);
		Room r = p.room;
		if (r == null) return;
		r.players.Remove(p);
		p.room = null;
		if (r.players.Count == 0) rooms.Remove(r);
		if (r == room) Engine.Broadcast("OnPhotonPlayerDisconnected", p);
	}

	/// <summary>After each frame, the views this client owns write their state.</summary>
	static void SendViews()
	{
		if (room == null) return;
		foreach (PhotonView v in UnityEngine.Object.FindObjectsOfType<PhotonView>().Where(v => v.isMine))
			v.lastSent = v.Serialize(new PhotonStream(true));
	}
}
