using UnityEngine;

public class ZAxisSpinner : MonoBehaviour {

	// Update is called once per frame
	void Update () {
        // Spins 600 degrees per second about local Z, about 1.7 turns per second.
        transform.Rotate(0, 0, -600 * Time.deltaTime, Space.Self);
    }
}
