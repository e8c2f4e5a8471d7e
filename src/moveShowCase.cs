using UnityEngine;

public class moveShowCase : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Turns 20 degrees per second, scaled by frame time so speed is independent of frame rate.
        transform.Rotate(Vector3.down * Time.deltaTime * 20f);

    }
}
