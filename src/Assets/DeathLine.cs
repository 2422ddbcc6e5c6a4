/*
 * When an object tagged enemy or flyenemy enters this trigger, the player object is paused and
 * sent Die; a green wire cube marks the zone.
 */
using UnityEngine;

public class DeathLine : MonoBehaviour {
	string otherTag = "enemy";
	string otherTag2 = "flyenemy";
	void OnDrawGizmos () {
		Gizmos.color = Color.green;
		Gizmos.DrawWireCube(transform.position, new Vector3(1, 8, 5));
	}
void OnTriggerEnter (Collider collision) {
	
	
	if (collision.gameObject.tag == otherTag || collision.gameObject.tag == otherTag2){
		GameObject player = GameObject.FindWithTag("player"); 
		player.GetComponent<Pause>().pause=true;
		player.SendMessage("Die");
		}

	} 
}
