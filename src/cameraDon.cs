using UnityEngine;

public class cameraDon : MonoBehaviour {

	public float timerCam = 0f;
	// Use this for initialization
	void Start () {
	
				
	}
	
	// Update is called once per frame
	void Update () {

	  // Adds real frame time, so scene2 loads about five seconds after start.
	  timerCam += Time.deltaTime;
		if (timerCam >= 5) 
		{
			Application.LoadLevel ("scene2");
		}
	}
}
