using UnityEngine;

public class train : MonoBehaviour {

	public Transform trainModel;
	public Vector3 startSpot;

	public bool isCar, right, up, fwd;

	public float speed = 10.0f;		//Speed of movement
	public float resetTime = 5.0f; 	//Time until reset

	void Start(){
		// The start spot is taken from trainModel, but resets move this transform.
		startSpot = trainModel.transform.position;
		InvokeRepeating ("resetPosition", resetTime, resetTime); //Repeat the reset every resetTime seconds
	}


	void Update () {
		//Move that bus to the left baby
		if (right == false) {
			// Translate works in local space, so each direction follows the object's rotation.
			transform.Translate (Vector3.left * speed * Time.deltaTime);
		}

		if (up == true) {
			transform.Translate (Vector3.up * speed * Time.deltaTime);
		}
		if (fwd == true) {
			transform.Translate (Vector3.forward * speed * Time.deltaTime);
		}
	}

	//Reset func
	public void resetPosition(){
		//Reset position
		transform.position = startSpot;
		
		//If it's a car, message upwards to change its material on each reset
		if(isCar){
			SendMessageUpwards("changeMat");
		}	
	}
}
