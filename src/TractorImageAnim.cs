using UnityEngine;

public class TractorImageAnim : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Grows the image by 0.02 per frame until x scale passes 0.28; z is fixed at 0.1.
		if (transform.localScale.x <= 0.28f) {
			transform.localScale = new Vector3 (transform.localScale.x + 0.02f, transform.localScale.y + 0.02f, 0.1f);
		}
	}
}
