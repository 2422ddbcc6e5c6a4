using UnityEngine;

public class FlyEnemyCharge : MonoBehaviour {

	private float comptX=0;
	private float comptY=0;
	public bool up=true;
	private int comptador=0;
	public Vector2 inc;
	private float velIni = 0.01f;

	void Start () {
		inc[0] = -11.66f;
		inc[1] = 5.2f;
	}
	
	// Update is called once per frame
	void Update () {
		//Aumentem compt point el cooldown
		comptX+= Time.deltaTime;
		
		//La velocitat serà mes gran com mes puntuació tens
		if(!(comptX<=0.01f)){
		
		// Each tick moves x by deltaTime, then by 0.01 plus half of Status.aux.
		float p = transform.position.x + Time.deltaTime;
		Vector3 pos = transform.position;
		pos.x = p;
		transform.position = pos;
		comptX = 0;
		GameObject player = GameObject.FindWithTag("player"); 
		pos = transform.position;
		pos.x = transform.position.x +velIni+ (player.GetComponent<Status>().aux/2);
		transform.position = pos;
		comptY+= Time.deltaTime;
		
			if(!(comptY<=0.01f)){
			//Per poder pujar i baixar, les velocitats de y son aleatories 
			if(transform.position.y<3){
				float p2 = transform.position.y + 0.01f;
				pos = transform.position;
				pos.y = p2;
				transform.position = pos;
			}else if (transform.position.y > 8){
				float p2 = transform.position.y - 0.01f;
				pos = transform.position;
				pos.y = p2;
				transform.position = pos;
			}else if(comptador > 20){
				// Roughly even chance of going up or down.
				if(5<Random.Range(0F,10F)){
					float p2 = transform.position.y + 0.01f;
					pos = transform.position;
					pos.y = p2;
					transform.position = pos;
				}else{
					float p2 = transform.position.y - 0.01f;
					pos = transform.position;
					pos.y = p2;
					transform.position = pos;
				}
				comptador = 0;
			}
			comptY=0;
			++comptador;
			}		
		}
		
	}

	
	
	
}
