/*
 * Die, received by message, arms a flag; afterwards the next Fire1 press loads scene index 2.
 */
using UnityEngine;

public class CanonDeath : MonoBehaviour {
	
	private bool carrega=false;
	public float gameOverScale=1.5f;
	public float gameOverShadowScale=1.5f;
	
	void Die()
	{
	print ("GAMEOVER");
    	carrega=true;
	}
		
	
	void Update () {
		if(carrega){
			if (Input.GetButtonDown("Fire1"))Application.LoadLevel(2);} }
}
