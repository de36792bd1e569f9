using UnityEngine;

public class MPisimGuncelleCS : MonoBehaviour {

		/// <summary>
		/// The owner sends the object name; other clients overwrite theirs with it.
		/// </summary>
		void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info) {
				if (stream.isWriting ) {
						// We own this player: send the others our data
						
						stream.SendNext(gameObject.name);

				}
				if (stream.isReading ) {
						// Network player, receive data
						gameObject.name = (string)stream.ReceiveNext();
				}
		}
}
