/*
 * Runs Photon matchmaking for a two-player match. Start connects; joining the lobby chooses or
 * creates a room, and joining the room spawns this player's tank at one of two points and names
 * it. A later callback lists the players in durum. All audio stays muted until that list is
 * written. spawndurum keeps Spawn to one run, beklemegec skips the waiting screen, and the waiting
 * screen closes once a second player is present.
 */
using UnityEngine;
using UnityEngine.UI;

public class NetworkManagerCS : Photon.MonoBehaviour {
	public Text durum;
	public Transform[] SpawnPoints;			
		
	public GameObject beklemeekranGO;
	public bool spawndurum;
	public bool beklemegec;

	void Start(){
		AudioListener.volume=0;
		baglan();
	}

	void baglan(){
		// A name left from an earlier match would let MPPlayerAdCS name the HUD before the tank exists.
		PhotonNetwork.playerName=string.Empty;
		PhotonNetwork.ConnectUsingSettings("1.1");			
	}
	void OnFailedToConnectToPhoton(){
		Debug.Log("bağlanılamadı");
	}

	void OnApplicationQuit(){
		PhotonNetwork.Disconnect();
	}

	void OnJoinedLobby(){
		durum.text="Lobidesin Oyuncular:"+PhotonNetwork.countOfPlayers+"Sayi:"+PhotonNetwork.GetRoomList().Length;
		// With more than 19 players online, it shows a limit message and disconnects instead of
		// looking for a room.
		if(PhotonNetwork.countOfPlayers>19){
			durum.text="En yüksek oyuncu sayısına ulaşıldı.";
			PhotonNetwork.Disconnect();return;
		}
		Invoke("girisyapfn",0.6f);
	}
	void OnJoinedRoom(){
		Debug.Log(PhotonNetwork.playerName);	
		durum.text+="\nOdaya katıldın:"+PhotonNetwork.room.name+" /Oyuncular:";
		// The count includes this player, so a third arrival leaves and reconnects to look for
		// another room.
		if(PhotonNetwork.playerList.Length==3){
			PhotonNetwork.LeaveRoom();baglan();return;
		}

		if(beklemegec){
			Spawn();
			return;
		}
		beklemeekranGO.SetActive(true);	
		// The tank comes first: closing the waiting screen looks it up by the player's name.
		Spawn();	
		if(PhotonNetwork.playerList.Length>1){
			beklemeekranGO.SetActive(false);
		}
	}
	void OnPhotonPlayerDisconnected(){
		// When the other player leaves, the merkezbilgiCS timer starts unless its bitmedurum flag
		// is already set.
		if(!GameObject.FindGameObjectWithTag("merkezgo").GetComponent<merkezbilgiCS>().bitmedurum){
			GameObject.FindGameObjectWithTag("merkezgo").GetComponent<merkezbilgiCS>().tetiklezaman();
		}
	}
	void OnPhotonPlayerConnected(){
		// A player who has not spawned yet spawns here when someone else joins.
		if(!spawndurum){Spawn();}
		beklemeekranGO.SetActive(false);
	}
	void Spawn () {
		if(spawndurum){return;}
		spawndurum=true;
		Debug.Log("SPAWN");
		int spawnid;	
		// A player who is alone in the room takes spawn point 0, and anyone joining later takes
		// point 1.
		if(PhotonNetwork.playerList.Length<2){
			spawnid=0;
		}else{
			spawnid=1;
		}
		GameObject player=PhotonNetwork.Instantiate("MPPlayerPRE",SpawnPoints[spawnid].position,SpawnPoints[spawnid].rotation,0);
		// The name counts the other players, so alone gives Player1 and one other gives Player2;
		// the tank becomes Player2tnk.
		PhotonNetwork.playerName="Player"+(PhotonNetwork.otherPlayers.Length+1);
		player.name=PhotonNetwork.playerName+"tnk";

		Invoke("adverfn",0.5f*Time.timeScale);
	}
	void adverfn(){
		Debug.Log("PLAYERNAME: "+PhotonNetwork.playerName);
		foreach(PhotonPlayer a in PhotonNetwork.playerList){
			if(a.isMasterClient){
				durum.text+="\nMaster:("+a.name+"),";
			}else{
				durum.text+="\n"+a.name+",";
			}
		}	
		AudioListener.volume=1;
	}
	void girisyapfn () {
		// With no rooms listed, it creates mtw1.
		if(PhotonNetwork.GetRoomList().Length==0){		
			PhotonNetwork.CreateRoom("mtw"+1);return;
		}

		Debug.Log("durum"+PhotonNetwork.GetRoomList().Length);
		foreach(RoomInfo roominfo in PhotonNetwork.GetRoomList()){
			
			// It joins the first room that has fewer than two players.
			if(roominfo.playerCount<2){
				Debug.Log(roominfo.name+"&&");
				PhotonNetwork.JoinRoom(roominfo.name);return;
			}
		}
		// If every room is full, the new room is named from the room count, so two rooms give
		// mtw3.
		PhotonNetwork.CreateRoom("mtw"+(PhotonNetwork.countOfRooms+1));
	}
}
