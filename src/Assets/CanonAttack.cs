using UnityEngine;

public class CanonAttack : MonoBehaviour {

	// Destroy the bullet after colliding
	public bool destroyOnCollision = true;
	
	void OnCollisionEnter (Collision collision) {
	
	// Destruye la bala
	if (destroyOnCollision) {
            // Destroy is deferred to the end of the frame, so the tag checks below still run.
            Destroy(gameObject);
        }
	if ( collision.gameObject.tag == "enemy") {
		    //coje los puntos del player
		    Status.punts = Status.punts + 5;
		    Object.Destroy(collision.gameObject);
		}
		if ( collision.gameObject.tag == "flyenemy") {
		    //coje los puntos del player
		    Status.punts = Status.punts + 10;
		    Object.Destroy(collision.gameObject);
		}
	}
	
}
