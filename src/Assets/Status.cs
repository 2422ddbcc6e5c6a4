/*
 * Holds the shared static score and bomb count, derives the difficulty factor aux from the score,
 * and draws the bomb count.
 */
using UnityEngine;


public class Status : MonoBehaviour {

	public static float punts;
	public static int bombes = 2;
	public float aux=0;
	void Start () {
	bombes = 2;
	}
	void Update () {
	
	//FORMULA 2 ---------------------
	if(0.01f>aux)	aux = punts/10000;
	else if(0.05f>aux)	aux = punts/5000;
	else if(0.1f>aux)	aux = punts/1000;
	}
	
	
	void OnGUI () {

		GUI.Box(new Rect(800,5,140,25), "Bombes Nuclears: "  + bombes);
			
	}
	}
