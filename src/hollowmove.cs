/*
 * Stores the most recently started instance in Instance; Update does nothing.
 */
using UnityEngine;

public class hollowmove : MonoBehaviour
{
    public static hollowmove Instance;
    void Start()
    {
        Instance = this;
    }

    void Update()
    {

    }
}
