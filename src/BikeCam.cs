/*
 * Holds a camera index that ChangeCamera steps through 0, 1, 2, reached via static bikeCam after
 * Start.
 */
using UnityEngine;

public class BikeCam : MonoBehaviour
{
    public int index;
    public static BikeCam bikeCam;

    void Start()
    {
        bikeCam = this;
    }

    public void ChangeCamera()
    {
        index++;
        // Wraps after 2, so calling at index 2 gives 0.
        if (index > 2)
        {
            index = 0;
        }
    }
    // Update is called once per frame
    void Update()
    {
    }
}
