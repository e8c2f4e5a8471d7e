using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager SM;

    public AudioSource BGMusic, ButtonSound;

    void Awake()
    {
        SM = this;
    }

    void Start()
    {
        SoundsChk();
        BGMusic.Play();
    }

    /// <summary>
    /// Mutes the music when "BG" is 0 and the button click when "Sounds" is 0. A missing key
    /// counts as on.
    /// </summary>
    public void SoundsChk()
    {
        BGMusic.mute = PlayerPrefs.GetInt("BG", 1) == 0;
        ButtonSound.mute = PlayerPrefs.GetInt("Sounds", 1) == 0;
    }

    public void buttonClick()
    {
        ButtonSound.Play();
    }
}
