// Stand-in for the Airpush SDK, which cannot be had here: there is no ad network, so no ad is
// cached and asking to show one reports an error through the scene's AdListenerManager.
using System;
using UnityEngine;

namespace AirpushSDK
{
    public class AdListenerManager : MonoBehaviour
    {
        public event Action OnAdDestroyed;
        public event Action OnAdStarted;
        public event Action OnErrorOccurred;

        // The SDK raises its events through these callbacks.
        public void AdDestroyed()
        {
            OnAdDestroyed?.Invoke();
        }

        public void AdStarted()
        {
            OnAdStarted?.Invoke();
        }

        public void ErrorOccurred()
        {
            OnErrorOccurred?.Invoke();
        }
    }

    public class CallAdManager : MonoBehaviour
    {
        public void call_ShowCachedAd()
        {
            Console.WriteLine("Ad: no cached ad to show");
            foreach (GameObject sceneObject in Engine.Objects)
            {
                sceneObject.GetComponent<AdListenerManager>()?.ErrorOccurred();
            }
        }
    }
}
