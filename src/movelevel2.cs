using UnityEngine;

public class movelevel2 : MonoBehaviour {
	public Transform cameraNew;
	public bool basladi = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (basladi == true)
		{
			// Widens the view 0.2 per frame, then holds it at 60.
			cameraNew.camera.fieldOfView +=  0.2f;
			if (cameraNew.camera.fieldOfView >= 60)
			{
				cameraNew.camera.fieldOfView = 60;	
			}
			
		}
	}
}
