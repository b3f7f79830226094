/*
 * Gives the same sideways and jump control as move, without its camera, collision or game-over
 * logic: A/D push the body sideways, horizontal speed stays within -7 to 7, and Jump sets y
 * velocity to 15 and resets the ramping gravity pull.
 */
using UnityEngine;

public class movelevel3 : MonoBehaviour {
	public float gravForce = 0f;
	public bool noJump = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		if (Input.GetKey (KeyCode.D)) {
			rigidbody.AddForce (17, 0, 0);
		}
		
		if (Input.GetKey (KeyCode.A)) {
			rigidbody.AddForce (-17, 0, 0);
		}
		
		
		
		
		//speed limit
		if (rigidbody.velocity.x >= 7.0f) {
			Vector3 speedUp = rigidbody.velocity;
			speedUp.x = 7;
			rigidbody.velocity = speedUp;
		}
		
		if (rigidbody.velocity.x <= -7.0f) {
			Vector3 speedDown = rigidbody.velocity;
			speedDown.x = -7;
			rigidbody.velocity = speedDown;
		}			
		if (Input.GetButtonDown ("Jump") && noJump == false) {
			Vector3 jumpUp = rigidbody.velocity;
			jumpUp.y = 15;
			rigidbody.velocity = jumpUp;
			gravForce = 0;
		}
		if (gravForce <= 1) {
			gravForce += Time.deltaTime * 5;
		}
		if (gravForce >= 1) {
			gravForce = 1;
		}
		Vector3 gravUp = rigidbody.velocity;
		// At 60 fps with gravForce at its cap of 1, each frame takes 50/60, about 0.83, off the y
		// velocity.
		gravUp.y = rigidbody.velocity.y - gravForce * Time.deltaTime * 50;
		rigidbody.velocity = gravUp;
		if (rigidbody.velocity.y > 70.0f) {
			
			Vector3 antiGravUp = rigidbody.velocity;
			antiGravUp.y = 70;
			rigidbody.velocity = antiGravUp;			
		}	
		
		
		
		
		
		
	}
}
