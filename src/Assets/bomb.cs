/*
 * A collision starts a countdown; after explodingDelay seconds the bomb spawns a short-lived
 * explosion and removes itself, blinking red and black meanwhile.
 */
using UnityEngine;

public class bomb : MonoBehaviour {
	public float explodingDelay = 3;
	public GameObject explosion;
	private bool exploding = false;
	private float totalCont =0;
	private float cont =0;
		
	private bool currColor;
	
	
	void OnCollisionEnter (Collision col) {
		exploding = true;
	}
	
	void Update () {
		if (exploding) {
			totalCont += Time.deltaTime;
			if(totalCont >= explodingDelay){				
				GameObject exp = (GameObject)Instantiate(explosion, transform.position,  transform.rotation);
				Destroy(exp,0.2f);
				Destroy(gameObject);			 
			}
			cont += Time.deltaTime;

			// The blink interval shrinks as totalCont grows: with a delay of 3, it is 0.6 s at
			// totalCont 0.5 and 0.1 s at 3.
			if(cont >= explodingDelay/totalCont *0.1f){
				cont=0;
				currColor = !currColor;
				if(currColor)renderer.material.color = new Color(1,0,0);
				else {renderer.material.color = new Color(0,0,0);}
			}

	   
}
	
	}
	
	void Start () {

	GameObject player = GameObject.FindWithTag("player"); 
			 if (player){
			 Physics.IgnoreCollision(player.collider,gameObject.collider);}
		}

}
