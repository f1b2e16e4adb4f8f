using UnityEngine;
using UnityEngine.UI;
public class PlayerCollision : MonoBehaviour {

	public Button btn_switch_player;	
	void Update () {
		Vector3 localpos = this.transform.position;
		localpos.y = Terrain.activeTerrain.SampleHeight(this.transform.position) + Terrain.activeTerrain.transform.position.y;
		
		this.transform.position = localpos;
	}
	void OnTriggerEnter(Collider collisionInfo){
		// Any trigger enables the button, and leaving it disables the button again.
		btn_switch_player.enabled=true;
	}
	void OnTriggerExit(Collider collisionInfo){
		btn_switch_player.enabled=false;
	}
}
