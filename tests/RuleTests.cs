/*
 * Builds small scenes from real components through the SceneTest helpers, calls the same methods
 * the UI would, and then checks field text or which GameObjects are active. Each test gets a
 * freshly reset engine host from the base constructor. Time moves only through Frame (a tenth of a
 * second) or Run. Static state that outlives a reset, such as pinnumber.storedPin, is set
 * explicitly before the first Frame.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules and error paths that the jobs rest on.</summary>
public class RuleTests : SceneTest
{
    [Fact]
    public void AWrongPasswordClearsTheFieldAndOpensNothing()
    {
        // Nothing is named as shown, so every GameObject field starts hidden; Locked also hands
        // entersnuffsite its input field.
        var locks = new (MonoBehaviour script, InputField field)[] { Locked<CheckPassword>(), Locked<IMPASS>(), Locked<mollypass>(), Locked<emailPass>(), Locked<parapass>(), Locked<entersnuffsite>(), Locked<PERFUMEPASS>(), Locked<USERPASS>() };
        // Set before the Frame, so any startup code that reads the stored pin sees a known value
        // that "wrong" cannot match.
        pinnumber.storedPin = "4821";
        Frame();
        foreach (var (script, field) in locks)
        {
            field.text = "wrong";
            // CheckPass is found by name because the eight scripts share no common type here.
            script.GetType().GetMethod("CheckPass").Invoke(script, null);
            Assert.Equal("", field.text);
            // Gathers every public GameObject field and fails if any is null or has become shown.
            Assert.DoesNotContain(script.GetType().GetFields().Select(f => f.GetValue(script)).OfType<GameObject>(), o => o == null || o.activeSelf);
        }
    }

    [Fact]
    public void PinSetupIgnoresAnythingButFourDigits()
    {
        Add<UnityEngine.EventSystems.EventSystem>();
        var pin = Wired<pinnumber>("locksprite");
        var field = pin.inputField = pin.gameObject.AddComponent<InputField>();
        pinnumber.storedPin = "";
        Frame();
        // Too short, too long and non-digit entries are each sent through onEndEdit, the way
        // finishing an edit would send them.
        foreach (var entry in new[] { "48", "12345", "12a4" }) field.onEndEdit.Invoke(entry);
        Assert.Equal("", pinnumber.GetStoredPin());
        // The lock is still shown and the unlock sprite still hidden, so no entry was taken as a
        // pin.
        Shows(pin, "locksprite", "!unlocksprite");
    }

    [Fact]
    public void AMissedMailLoginShowsTheHintButton()
    {
        var mail = Wired<email>("passwordpage");
        (mail.emailInput, mail.passwordInput, mail.feedbackText, mail.submitButton) = (Add<InputField>(), Add<InputField>(), Add<Text>(), Add<Button>());
        Frame();
        (mail.emailInput.text, mail.passwordInput.text) = ("shootthedog77", "necronomicon");
        mail.submitButton.onClick.Invoke();
        // Three seconds of game time pass, so anything the submit started over time has finished
        // before the checks.
        Run(3f);
        Assert.Equal("Invalid email or password.", mail.feedbackText.text);
        // hintbutton was wired hidden, so this passes only if the failed login showed it.
        Shows(mail, "hintbutton", "passwordpage", "!emailpage");
    }

    [Fact]
    public void CalculatorSubtractsAndMasksThePin()
    {
        var calculator = Add<SimpleCalculator>();
        var field = calculator.inputField = Add<InputField>();
        // Worked example: 9 then 12 entered as two digits gives 9 - 12 = -3.
        Press(calculator, "9", "-", "1", "2", "=");
        Assert.Equal("-3", field.text);
        // After the toggle, digits are masked one star each, up to four, so a fifth digit adds
        // nothing.
        calculator.ToggleMode();
        Press(calculator, "1", "2", "3");
        Assert.Equal("***", field.text);
        Press(calculator, "4", "5");
        Assert.Equal("****", field.text);
        Press(calculator, "=");
        Assert.Equal("Access Granted", field.text);
        // A different four-digit entry clears the field instead of granting access.
        Press(calculator, "4", "3", "2", "1", "=");
        Assert.Equal("", field.text);
    }

    [Fact]
    public void DeathClockRefusesAnInvalidBirthday()
    {
        var clock = Add<deathclock>();
        (clock.birthdayInput, clock.resultText) = (Add<InputField>(), Add<Text>());
        clock.birthdayInput.text = "not a day";
        clock.GenerateRandomFutureDate();
        Assert.Equal("Invalid birthday. Please enter a valid date. MM DD YYYY", clock.resultText.text);
    }

    [Fact]
    public void ResolutionsCycleBothWaysAndApply()
    {
        var settings = Settings();
        var label = Get<TextMeshProUGUI>(settings, "ResolutionText");
        // Stepping back from the start gives 1280 x 720, and two steps forward give 1920 x 1080
        // and then 1600 x 900, which pins down the list's order and wrap.
        settings.CycleResolution(false);
        Assert.Equal("1280 x 720 @ 60Hz", label.text);
        settings.CycleResolution(true);
        Assert.Equal("1920 x 1080 @ 60Hz", label.text);
        settings.CycleResolution(true);
        Assert.Equal("1600 x 900 @ 60Hz", label.text);
        settings.SetFullscreenToggle(false);
        settings.ApplyResolution();
        Assert.Equal((1600, 900, false), (Screen.width, Screen.height, Screen.fullScreen));
    }

    [Fact]
    public void SavedSettingsComeBackOnTheNextRun()
    {
        var settings = Settings();
        settings.SetMasterVolume(0.5f);
        settings.SetCensorContentToggle(true);
        settings.SetMuteClickingToggle(true);
        Assert.False(Get<GameObject>(settings, "MouseClickingAudio").activeSelf);
        settings.SaveSettings();
        settings.SetMasterVolume(0.2f);
        // The reset between saving and rebuilding stands for a restart, so the unsaved 0.2 volume
        // must not come back.
        EngineHost.Reset();
        settings = Settings();
        Assert.Equal(0.5f, Get<Slider>(settings, "masterVolumeSlider").value);
        Assert.True(Get<Toggle>(settings, "CensorContentToggle").isOn && settings.censoredSlideshow.activeSelf);
        Assert.True(Get<Toggle>(settings, "MuteClickingToggle").isOn && !Get<GameObject>(settings, "MouseClickingAudio").activeSelf);
    }

    [Fact]
    public void MuteClickingShowsOneStatusTextAndTheOppositeButton()
    {
        // Every MuteClicking field ending in Text; any that a row doesn't name is expected hidden,
        // so exactly one status text shows.
        var texts = typeof(MuteClicking).GetFields().Select(f => f.Name).Where(n => n.EndsWith("Text")).ToArray();
        // Each row gives a method name, then fields expected shown, or hidden where marked '!';
        // Flips wires each field in the opposite state first.
        foreach (var names in new[]
        {
            new[] { "Mute", "muteText", "unmuteButton", "!muteButton", "!clickingAudio" },
            new[] { "Unmute", "unmuteText", "muteButton", "!unmuteButton", "clickingAudio" },
            new[] { "muteMaster", "volumemuteText", "VolumeUnute", "!VolumeMute", "!MasterVolume" },
            new[] { "unmuteMaster", "volumeUnmuteText", "VolumeMute", "!VolumeUnute", "MasterVolume" },
            new[] { "censor", "censorText", "uncensorButton", "!censorButton" },
            new[] { "uncensor", "uncensorText", "censorButton", "!uncensorButton" },
        })
            Flips<MuteClicking>(m => typeof(MuteClicking).GetMethod(names[0]).Invoke(m, null), names.Skip(1).Concat(texts.Except(names).Select(t => "!" + t)).ToArray());
    }

    [Fact]
    public void PauseHoldsBackTimersUntilResume()
    {
        var pause = Wired<PauseMenu>();
        var hidden = Wired<textscript>("text");
        Frame();
        pause.PauseGame();
        // While paused, five seconds pass and the text stays shown; after resuming, 3.1 seconds
        // are enough to hide it.
        Run(5f);
        Assert.True(hidden.text.activeSelf);
        pause.ResumeGame();
        Run(3.1f);
        Assert.False(hidden.text.activeSelf);
    }
}
