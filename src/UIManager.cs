using UnityEngine;

public class UIManager : MonoBehaviour
{
    // Build index of the level in progress; DemoAdShow reloads it.
    public static int cur;

    void Awake()
    {
        cur = Application.loadedLevel;
    }
}
