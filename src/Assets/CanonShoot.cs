using UnityEngine;

// Attach this script to a Gameobject and click Fire1 to shoot
public class CanonShoot : MonoBehaviour {
	// Public variables
	public Rigidbody bala;
	public Rigidbody nuclear;
	public float velocitat=5;
	private float maxVel = 15F;
	private float minVel =5;
	private float compt=0;
	private float comptVel=0;
	
	
	void Update () {
		compt+=Time.deltaTime;
		comptVel+=Time.deltaTime;
		if (Input.GetButton("Fire1")) { 
			//powerbar
			if(comptVel>=0.25f){
				// Power grows by 1 every 0.25 s held, capped at maxVel; from 5 it reaches 15 after
				// 2.5 s.
				if(!(velocitat >= maxVel)){
					++velocitat;
					comptVel=0;
				}
				}
		}
		// Add a keyborad/mouse button if you prefer
		if (Input.GetButtonUp("Fire1")) {
			//cooldown
			if(compt>=1){
			// No shot while Pause has set timeScale to 0.
			if(Time.timeScale!=0){
			compt = 0;
		
			// Instantiate the bullet, get a copy so that it can be destroyed later.
			Rigidbody bullet = (Rigidbody)Instantiate(bala, transform.position, transform.rotation);
			bullet.velocity = transform.up * velocitat;
			Debug.DrawRay(transform.position, bullet.velocity,Color.white);
			// Keeps the bullet from hitting the cannon's parent, which must have a collider.
			Physics.IgnoreCollision(bullet.collider,transform.parent.collider);
			Destroy(bullet.gameObject, 10.0F);
			// Power starts over after each shot.
			velocitat = minVel;
			}
			}
		}
		//render Bala Nuclear
		if (Input.GetKey (KeyCode.Space)) {
			// Shares the one-second cooldown with normal shots.
			if(compt>=1){
				if(Status.bombes>0){
				compt = 0;
				--Status.bombes;
				Instantiate(nuclear, new Vector3(0,10,0), transform.rotation);
				}}
		}
	}
}
