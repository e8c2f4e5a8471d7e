using UnityEngine;

public class rotBike : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Turns 0.65 degrees per frame, unscaled by time, so about 39 degrees per second at 60
        // fps.
        transform.Rotate(0, -0.65f, 0);

    }
}
