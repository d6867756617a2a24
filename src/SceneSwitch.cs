using UnityEngine;

public class SceneSwitch : MonoBehaviour {

	public int time;
	public int scene;
	// Use this for initialization
	void Start () {
		// Invoke takes the delay in seconds, so time = 3 calls Switch three seconds after the
		// scene starts.
		Invoke("Switch", time);

	}
	void Switch(){
		// Always loads build index 1; the scene field is not read here.
		Application.LoadLevel(1);// move to next page
	}
	// Update is called once per frame
	void Update () {
	
	}
}
