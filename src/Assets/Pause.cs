using UnityEngine;

public class Pause : MonoBehaviour {
	public bool pause=false;
	// Use this for initialization
	void Start () {
		pause = false;
		Time.timeScale = 1;
		Time.fixedDeltaTime = 0.02f;
	}
	
	// Update is called once per frame
	void Update () {
		if(pause){
			Time.timeScale = 0;
			// timeScale is 0 here, so fixedDeltaTime becomes 0 too; both are restored when P
			// unpauses.
			Time.fixedDeltaTime = 0.02f * Time.timeScale;
		}
		if (Input.GetKeyDown (KeyCode.P)) {
		//hacemos que si estaba en pausa vuelva a poner el time.timescale en 1
			if(pause){
			Time.timeScale = 1;
			Time.fixedDeltaTime = 0.02f;
			}
			pause = !pause;
			if(pause){
				print("PAUSE");
			}
		}
	}
}
