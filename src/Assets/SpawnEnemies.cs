using UnityEngine;

public class SpawnEnemies : MonoBehaviour {
	
	public Rigidbody enemy;
	private float tick=0;
	public float speed=5;
	public float speedMax=5;
	public float pas =2.5f;
	public float OffZ = 5;
	public float OffY = 1;
	
	
	
	void Start () {
	// Score resets when this spawner starts, so each play scene begins at zero.
	Status.punts = 0;
	}
	
	void OnDrawGizmos () {
		Gizmos.color = Color.red;
		Gizmos.DrawWireCube(transform.position, new Vector3(1, OffY, OffZ));
		}
	
	
	
	void Update () {
		
		tick += Time.deltaTime;
		speed = Random.Range(0F, speedMax);	

		
		//Aux coje el valor del offset-Y.
		float aux=0.5f;
		
		// pilla el player 
		GameObject player = GameObject.FindWithTag("player"); 
		
		// Higher Status.aux shortens the next delay: 4-8 s below 0.02, 3.5-4 s below 0.05, else
		// 0.5-1 s.
		if(tick >= pas){
			// hacemos que el tiempo entre la creacion de enemigos se reduzca segun los puntos del player
			if (player.GetComponent<Status>().aux < 0.02f)pas =Random.Range(4.0F, 8.0F);
			else if(player.GetComponent<Status>().aux < 0.05f)pas =Random.Range(3.5F, 4.0F);
			else pas =Random.Range(0.5F, 1.0F);
			
			//resetea el timer
			tick = 0;
			
			Rigidbody enemic = (Rigidbody)Instantiate(enemy, new Vector3(transform.position.x,transform.position.y+aux,transform.position.z), transform.rotation);  //instantiate enemigo
			// Launched downward in local space at a random speed from 0 to speedMax.
			enemic.velocity = transform.TransformDirection( new Vector3( 0, -speed, 0)); // move the enemy
			
		}
	}
}
