using UnityEngine;

public class Puntuacio : MonoBehaviour {

	void Start () {
	Screen.showCursor = true;
	}
	public float punts = 0;
 void OnGUI (){
		
	// Make a background box
		 GUI.Box(new Rect(350,200,400,200), "La teva puntuacio es: " + Status.punts);

        // Make the first button. If it is pressed, Application.Loadlevel (1) will be executed
        if(GUI.Button(new Rect(400,325,100,50), "RETRY")) {
            // Scene 1 restarts play; scene 0 is the start menu.
            Application.LoadLevel(1);
        }

        // Make the second button.
        if(GUI.Button(new Rect(600,325,100,50), "QUIT")) {
            Application.LoadLevel(0);
        }}
}
