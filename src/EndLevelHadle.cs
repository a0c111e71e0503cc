using UnityEngine;

public class EndLevelHadle : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter2D(Collision2D obj){
		if(obj.gameObject.name =="tractor"){
			
			// A kinematic body is no longer moved by physics, so the tractor stops.
			obj.gameObject.rigidbody2D.isKinematic = true;
			
		}
	}
	
	
}
