using UnityEngine;

public class StartButton : MonoBehaviour {

	void Start () {
	// Cursor shown again since CanonRotation hides it during play.
	Screen.showCursor = true;
	}
  void OnGUI (){
  // Make a background box
        GUI.Box(new Rect(350,200,300,150), "Bomb Castle Deffense");
	     // Make the first button. If it is pressed, Application.Loadlevel (1) will be executed
        if(GUI.Button(new Rect(450,275,100,50), "PLAY")) {
            // Scene 1 is the play scene.
            Application.LoadLevel(1);
        }
}}
