using UnityEngine;

public class loading : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Turns 5 degrees about Z each frame, so speed follows frame rate.
        transform.Rotate(0, 0, 5);
	}
}
