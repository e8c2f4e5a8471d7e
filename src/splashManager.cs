/*
 * Shows an interstitial ad two seconds after start, then loads the scene at build index 1 one
 * second later.
 */
using UnityEngine;

public class splashManager : MonoBehaviour {

    public GameObject img;
	// Use this for initialization
	void Start () {
        Invoke("ShowInterstitialAd", 2f);
        Invoke("nextLevel", 3f);
    }

    public void ShowInterstitialAd()
    {
        AdsManager.SharedObject().ShowAdmobInterstitial();
    }


    public void nextLevel()
    {
        Application.LoadLevel(1);
    }

}
