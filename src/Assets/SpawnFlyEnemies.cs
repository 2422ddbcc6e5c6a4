using UnityEngine;

public class SpawnFlyEnemies : MonoBehaviour {
	
	public Rigidbody enemy;
	private float tick=0;
	public float speed=5;
	public float speedMax=5;
	public float pas =2.5f;
	public float OffZ = 5;
	public float OffY = 4;
	
	
	
	void OnDrawGizmos () {
		Gizmos.color = Color.red;
		Gizmos.DrawWireCube(transform.position, new Vector3(1, OffY, OffZ));
		}
	
	
	
	void Update () {
		
		tick += Time.deltaTime;
		speed = Random.Range(0F, speedMax);	

		
		// pilla el player 
		GameObject player = GameObject.FindWithTag("player"); 
		
		// Flying enemies come rarer: 10-30 s below aux 0.02, 7-10 s below 0.05, else 4-5 s.
		if(tick >= pas){
			// hacemos que el tiempo entre la creacion de enemigos se reduzca segun los puntos del player
			if (player.GetComponent<Status>().aux < 0.02f)pas =Random.Range(10.0F, 30.0F);
			else if(player.GetComponent<Status>().aux < 0.05f)pas =Random.Range(7.0F, 10.0F);
			else pas =Random.Range(4.0F, 5.0F);
			
			//resetea el timer
			tick = 0;
			
			// Spawns at the spawner position with no offset or initial velocity.
			Instantiate(enemy, new Vector3(transform.position.x,transform.position.y,transform.position.z), transform.rotation);  //instantiate enemigo
		}
	}
}
