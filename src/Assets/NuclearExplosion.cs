using UnityEngine;

public class NuclearExplosion : MonoBehaviour {

	// Destroy the bullet after colliding
	public bool destroyOnCollisionNuclear = true;
	private object[] llista;
	
	void OnCollisionEnter () {
	
	
	// Destruye la bala
	if (destroyOnCollisionNuclear) {
         Destroy(gameObject);
		 // pilla todos los enemigos y los destruye con tempo
		llista = Resources.FindObjectsOfTypeAll(typeof(GameObject)) ;
		for (int i = 0; i < llista.Length; i++) {
		GameObject enemy = GameObject.FindWithTag("enemy"); 
		GameObject flyenemy = GameObject.FindWithTag("flyenemy");
		    Destroy(enemy,0.5f);
			Destroy(flyenemy,0.5f);
		}
	}
	}
}
