using AirpushSDK;
using UnityEngine;

/* This Demo will show how to use the AdManager to show a cached Ad
 * and to react to the Ad events
*/
public class DemoAdShow : MonoBehaviour 
{
    //Adlistener Manager to implement Ad events
    public AdListenerManager m_AdListener;
    // Calls the AdManager
    public CallAdManager m_adManager;
    
    private void Start() 
    {    
        //Displays the cached Ad
        m_adManager.call_ShowCachedAd();
    }
    
    /*
     * OnEnable is a Unity API to subscribe the events 
     * as soon as the component is enabled
     * 
    */
    private void OnEnable()
    {
        // Each handler is added here and removed in OnDisable, so a disabled component no longer
        // gets ad events.
        m_AdListener.OnAdDestroyed += LoadNextLevel;
        m_AdListener.OnAdStarted += AdStarted;
        m_AdListener.OnErrorOccurred += AdError;
    }
    /*
     * This function stops listening to the events
     * of the AdListenerManager
     * 
    */
    private void OnDisable()
    {
        m_AdListener.OnAdDestroyed -= LoadNextLevel;
        m_AdListener.OnAdStarted -= AdStarted;
        m_AdListener.OnErrorOccurred -= AdError;
    }
    // Load next level functions will call at the destroyed API
    private void LoadNextLevel()
    {
        // UIManager.cur is used as the scene index, so the level in progress restarts.
        Application.LoadLevel(UIManager.cur);
    }
    
    private void AdStarted()
    {
        
    }
    // When Ad Error is recieved Load the level stored in UIManager
    private void AdError()
    {
        // Same as closing the ad, so play goes on when no ad can be shown.
        Application.LoadLevel(UIManager.cur);
    }
}
