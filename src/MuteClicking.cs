/*
 * Drives three on/off pairs in a settings panel: clicking audio, master volume and censoring. Each
 * public method swaps which of its two buttons is visible and toggles the matching object. It then
 * shows exactly one of the eight status texts and hides the rest, so only the message for the last
 * action is on screen. No fields hold state; the active flags of the scene objects are the only
 * record of which side is chosen.
 */
using UnityEngine;
using UnityEngine.UI;

public class MuteClicking : MonoBehaviour
{
    public GameObject muteButton;
    public GameObject unmuteButton;
    public GameObject clickingAudio;

    public GameObject muteText;
    public GameObject unmuteText;
    public GameObject volumemuteText;
    public GameObject volumeUnmuteText;
    public GameObject windowText;
    public GameObject fullscreenText;
    public GameObject censorText;
    public GameObject uncensorText;

    public GameObject MasterVolume;
    public GameObject VolumeMute;
    public GameObject VolumeUnute;

    public GameObject censorButton;
    public GameObject uncensorButton;

    public void Mute()
    {
        // Muting deactivates the whole clicking-audio GameObject, so every component on it stops
        // running until Unmute turns it back on.
        muteButton.SetActive(false);
        unmuteButton.SetActive(true);
        clickingAudio.SetActive(false);
        
        // Only muteText stays on. windowText and fullscreenText are switched off here and in every
        // other method, but none of these methods switches them on.
        muteText.SetActive(true);
        unmuteText.SetActive(false);
        volumemuteText.SetActive(false);
        volumeUnmuteText.SetActive(false);
        windowText.SetActive(false);
        fullscreenText.SetActive(false);
        censorText.SetActive(false);
        uncensorText.SetActive(false);
    }
    public void Unmute()
    {
        muteButton.SetActive(true);
        unmuteButton.SetActive(false);
        clickingAudio.SetActive(true);

        muteText.SetActive(false);
        unmuteText.SetActive(true);
        volumemuteText.SetActive(false);
        volumeUnmuteText.SetActive(false);
        windowText.SetActive(false);
        fullscreenText.SetActive(false);
        censorText.SetActive(false);
        uncensorText.SetActive(false);
    }
    public void muteMaster()
    {
        // Master mute follows the same pattern on MasterVolume, with VolumeMute and VolumeUnute as
        // its button pair.
        VolumeMute.SetActive(false);
        VolumeUnute.SetActive(true);
        MasterVolume.SetActive(false);

        muteText.SetActive(false);
        unmuteText.SetActive(false);
        volumemuteText.SetActive(true);
        volumeUnmuteText.SetActive(false);
        windowText.SetActive(false);
        fullscreenText.SetActive(false);
        censorText.SetActive(false);
        uncensorText.SetActive(false);
    }
    public void unmuteMaster()
    {
        VolumeMute.SetActive(true);
        VolumeUnute.SetActive(false);
        MasterVolume.SetActive(true);

        muteText.SetActive(false);
        unmuteText.SetActive(false);
        volumemuteText.SetActive(false);
        volumeUnmuteText.SetActive(true);
        windowText.SetActive(false);
        fullscreenText.SetActive(false);
        censorText.SetActive(false);
        uncensorText.SetActive(false);
    }
    public void censor()
    {
        censorText.SetActive(true);
        uncensorText.SetActive(false);

        muteText.SetActive(false);
        unmuteText.SetActive(false);
        volumemuteText.SetActive(false);
        volumeUnmuteText.SetActive(false);
        windowText.SetActive(false);
        fullscreenText.SetActive(false);
        censorText.SetActive(true);
        uncensorText.SetActive(false);

        // The censor and uncensor buttons trade places, so only the opposite action is offered
        // next.
        censorButton.SetActive(false);
        uncensorButton.SetActive(true);
    }
        public void uncensor()
    {
        // The shared clearing block below leaves uncensorText alone, so this true is the value
        // that stays shown.
        censorText.SetActive(false);
        uncensorText.SetActive(true);

        muteText.SetActive(false);
        unmuteText.SetActive(false);
        volumemuteText.SetActive(false);
        volumeUnmuteText.SetActive(false);
        windowText.SetActive(false);
        fullscreenText.SetActive(false);
        censorText.SetActive(false);

        censorButton.SetActive(true);
        uncensorButton.SetActive(false);    }
}
