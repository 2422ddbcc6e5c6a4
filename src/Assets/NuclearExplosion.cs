using UnityEngine;

public class NuclearExplosion : MonoBehaviour {

	// Destroy the bullet after colliding
	public bool destroyOnCollisionNuclear = true;
	
	void OnCollisionEnter () {
	
	
	// Destruye la bala
	if (destroyOnCollisionNuclear) {
         Destroy(gameObject);
		 // pilla todos los enemigos y los destruye con tempo
		foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("enemy")) Destroy(enemy,0.5f);
		foreach (GameObject flyenemy in GameObject.FindGameObjectsWithTag("flyenemy")) Destroy(flyenemy,0.5f);
	}
	}
}
