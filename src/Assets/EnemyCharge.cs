using UnityEngine;

public class EnemyCharge : MonoBehaviour {
	private float compt=0;
	private float velIni = 0.01f;
	
	// Update is called once per frame
	void Update () {
		//Aumentem compt point el cooldown
		compt+= Time.deltaTime;
		
		//La velocitat serà mes gran com mes puntuació tens
		if(!(compt<=velIni)){
			GameObject player = GameObject.FindWithTag("player"); 
		Vector3 pos = transform.position;
		// Moves along x about every 0.01 s by 0.01 plus Status.aux, so faster with more points.
		pos.x = transform.position.x + velIni +player.GetComponent<Status>().aux;
		transform.position = pos;
		compt = 0;
		}
	}
}
