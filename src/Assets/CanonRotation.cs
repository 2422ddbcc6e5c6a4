using UnityEngine;

public class CanonRotation : MonoBehaviour {
	
	private float rotacio=0;
	private float compt;
	// Use this for initialization
	void Start () {
		// Hides the cursor for play; the menu scenes show it again.
		Screen.showCursor = false;
	}

	// Update is called once per frame
	void Update () {
	
		// Tenim que calcular el desplacament del mouse
		// respecte la posició anterior
		float mouseX = Input.GetAxis("Mouse X");
		
		// Com anem en sentit contrari, ho hem de invertir
		mouseX = -mouseX;
		
		// Aquesta línia no es necessaria, però, l'utilitzo
		// per entendre més el que succeeix
		float angle = (mouseX *180)/25;
		
		// Clamps angle so rotacio stays within -30..30 degrees; e.g. rotacio 25 and angle 10 gives
		// angle 5.
		if (rotacio+angle >=-30)
		{
			
		}else{ angle = -30-rotacio;}
		if (rotacio+angle <=30)
		{
		}else{ angle =30-rotacio;}
		
		//Aumentem compt point el cooldown
		compt+= Time.deltaTime;
		
		//if per cooldown de rotacio canó
		
		if(!(compt<=0)){
		compt = 0;
		transform.Rotate(0,0,angle);
		rotacio+= angle;
		}
		
	}
}
