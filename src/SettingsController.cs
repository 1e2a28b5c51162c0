/*
 * Backs the settings menu. Start loads saved choices from PlayerPrefs into the slider and toggles,
 * then applies them to the audio mixer, the clicking-audio object and the censorable images. Each
 * Set method applies its change at once and writes the matching PlayerPrefs key; SaveSettings
 * writes them to disk. Resolutions use their own list, built in Awake: CycleResolution only moves
 * through it and shows the choice, and the screen changes only when ApplyResolution is called.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

/// <summary>
/// One censorable picture: the Image to update and the two sprites that censorimages chooses
/// between.
/// </summary>
[System.Serializable]
public class CensoredImage
{
    public Image image;
    public Sprite uncensoredImage;
    public Sprite censoredImage;
}   

public class SettingsController : MonoBehaviour
{
    [SerializeField] private AudioMixerGroup MasterMixerGroup;
    [SerializeField] private Slider masterVolumeSlider;
    [SerializeField] private Toggle MuteClickingToggle;
    [SerializeField] private Toggle CensorContentToggle;
    [SerializeField] private Toggle FullscreenToggle;
    [SerializeField] private GameObject MouseClickingAudio;
    [SerializeField] private TextMeshProUGUI ResolutionText;

    /// <summary>
    /// Filled in Awake, so it is ready before Start or any button handler runs.
    /// </summary>
    private List<Resolution> resolutions;
    /// <summary>
    /// Starts at 0, the first entry of the reversed list, and only CycleResolution changes it.
    /// </summary>
    private int selectedResolutionIndex;

    [Space]
    public GameObject uncensoredSlideshow;
    public GameObject censoredSlideshow;
    public List<CensoredImage> CensoredImages;

    private void Awake()
    {
        resolutions = new List<Resolution>(Screen.resolutions);
        // After reversing, index 0 holds the last entry that Screen.resolutions returned.
        resolutions.Reverse();
    }
    
    private void Start()
    {
        LoadSettings();
    }

    private void LoadSettings()
    {
        // The default of 1 gives full volume on first launch, before any key has been saved.
        masterVolumeSlider.value = PlayerPrefs.GetFloat("MasterVolume", 1f);
        // The 0–1 slider maps to decibels: 1 gives 0 dB, 0.5 about -6 dB, and 0.1 gives -20 dB. At
        // 0, it gives the mixer's floor of -80 dB. "MasterVolume" must be an exposed mixer parameter.
        MasterMixerGroup.audioMixer.SetFloat("MasterVolume", Mathf.Log10(Mathf.Max(masterVolumeSlider.value, 0.0001f)) * 20);

        // MuteClicking is stored as 1 for on and 0 for off. The clicking object is active only
        // when the flag is 0, the reverse of the toggle.
        MuteClickingToggle.isOn = PlayerPrefs.GetInt("MuteClicking", 0) == 1;
        MouseClickingAudio.SetActive(PlayerPrefs.GetInt("MuteClicking", 0) == 1 ? false : true);

        CensorContentToggle.isOn = PlayerPrefs.GetInt("CensorContent", 0) == 1;
        // The censor flag is read the same way and applied to every listed image and to both
        // slideshows.
        censorimages(PlayerPrefs.GetInt("CensorContent", 0) == 1);

        // Fullscreen and resolution are not read from PlayerPrefs; they show the live Screen
        // values.
        FullscreenToggle.isOn = Screen.fullScreen;
        ResolutionText.text = Screen.currentResolution.ToString();
    }

    public void SaveSettings()
    {
        // The Set methods only change PlayerPrefs in memory, and this call writes them out.
        PlayerPrefs.Save();
    }

    public void SetMasterVolume(float sliderValue)
    {
        // Uses the same decibel mapping as LoadSettings; for example, a slider at 0.01 gives
        // log10(0.01)*20 = -40 dB. The raw slider value is saved, not the decibels.
        MasterMixerGroup.audioMixer.SetFloat("MasterVolume", Mathf.Log10(Mathf.Max(sliderValue, 0.0001f)) * 20);
        PlayerPrefs.SetFloat("MasterVolume", sliderValue);
    }

    /// <summary>
    /// A toggle that is on means muted, so the clicking object is switched off.
    /// </summary>
    public void SetMuteClickingToggle(bool toggle)
    {
        if (toggle)
        {
            MouseClickingAudio.SetActive(false);
        } else
        {
            MouseClickingAudio.SetActive(true);
        }
        PlayerPrefs.SetInt("MuteClicking", toggle ? 1 : 0);
    }

    public void SetCensorContentToggle(bool toggle)
    {
        PlayerPrefs.SetInt("CensorContent", toggle ? 1 : 0);
        censorimages(toggle);
    }

    private void censorimages(bool censor)
    {
        // Every entry gets the matching sprite, and then exactly one of the two slideshows is left
        // active. An empty list goes straight to the slideshow swap.
        foreach (var censoredImage in CensoredImages)
        {
            if (censor)
                censoredImage.image.sprite = censoredImage.censoredImage;
            else
                censoredImage.image.sprite = censoredImage.uncensoredImage;
        }

        if (censor)
        {
            censoredSlideshow.SetActive(true);
            uncensoredSlideshow.SetActive(false);
        }
        else
        {
            uncensoredSlideshow.SetActive(true);
            censoredSlideshow.SetActive(false);
        }
    }

    public void SetFullscreenToggle(bool toggle)
    {
        Screen.fullScreen = toggle;
    }

    public void CycleResolution(bool isNextOption)
    {
        if (isNextOption)
        {
            // The index wraps around. With 3 resolutions, Next from index 2 goes to 0, and
            // Previous from 0 goes to 2.
            if (selectedResolutionIndex < (resolutions.Count - 1))
                selectedResolutionIndex++;
            else
                selectedResolutionIndex = 0;
        }
        else
        {
            if (selectedResolutionIndex > 0)
                selectedResolutionIndex--;
            else
                selectedResolutionIndex = resolutions.Count - 1;
        }

        ResolutionText.text = resolutions[selectedResolutionIndex].ToString();
    }

    public void ApplyResolution()
    {
        // Keeps the current fullscreen state, so the resolution choice and the fullscreen toggle
        // work independently.
        Resolution selectedResolution = resolutions[selectedResolutionIndex];
        Screen.SetResolution(selectedResolution.width, selectedResolution.height, Screen.fullScreen);
    }
}
