using System;
using System.Buffers.Binary;
using System.Globalization;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each job of the game, started as the player would.</summary>
public class JobTests : SceneTest
{
    [Fact]
    public void TitleScreenLoadsTheComputerSixSecondsAfterStart()
    {
        // The two runs below bracket the load: the scene is still SampleScene after 5.9 s and is
        // Computer 0.2 s later, so the switch lands between 5.9 and 6.1 s after the click.
        var title = Add<start>();
        (title.button, title.intro, title.background) = (Obj(true), Obj(), Obj());
        var button = title.gameObject.AddComponent<Button>();
        button.onClick.AddListener(title.startbutton);
        button.onClick.Invoke();
        Assert.True(!title.button.activeSelf && title.intro.activeSelf && title.background.activeSelf);
        Run(5.9f);
        Assert.Equal("SampleScene", ActiveScene);
        Run(0.2f);
        Assert.Equal("Computer", ActiveScene);

        // Loading Computer destroyed every earlier object, so these scripts go on new objects;
        // loadgame is expected to switch the scene straight away, while breakit's switch lands
        // between 2.9 and 3.1 s later.
        Add<startscreen>().loadgame();
        Assert.Equal("SampleScene", ActiveScene);
        Add<gotobroken>().breakit();
        Run(2.9f);
        Assert.Equal("SampleScene", ActiveScene);
        Run(0.2f);
        Assert.Equal("BROKEN COMPUTER", ActiveScene);
    }

    [Fact]
    public void EscapePausesAndResumes()
    {
        // The scene is named Computer first, so the final check can see goToMain switch it back to
        // SampleScene.
        SceneManager.LoadScene("Computer");
        var pause = Wired<PauseMenu>("pauseMenu");
        PauseMenu.isPause = false;
        Frame();
        Assert.False(pause.pauseMenu.activeSelf);
        // A pressed key counts as down for the next Frame only, so each Escape press reaches
        // exactly one Update.
        Input.Press(KeyCode.Escape);
        Frame();
        Assert.True(pause.pauseMenu.activeSelf && Time.timeScale == 0f);
        Input.Press(KeyCode.Escape);
        Frame();
        Assert.True(!pause.pauseMenu.activeSelf && Time.timeScale == 1f);
        pause.PauseGame();
        pause.openSettings();
        Assert.True(pause.settingsPage.activeSelf && !pause.pauseMenu.activeSelf && Time.timeScale == 1f);
        pause.QuitGame();
        Assert.True(Application.quitRequested);
        pause.PauseGame();
        pause.goToMain();
        Assert.Equal((1f, "SampleScene"), (Time.timeScale, ActiveScene));

        var game = Add<pausegame>();
        game.pausedagame();
        Assert.Equal(0f, Time.timeScale);
        game.unpausedagem();
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void QuittingAndTheTitleCard()
    {
        Add<newquit>().quitgame();
        Assert.True(Application.quitRequested);
        // The quit flag stays set until EngineHost.Reset clears it, so presstoexit is checked from
        // a state where no quit has been asked.
        EngineHost.Reset();
        Add<presstoexit>();
        // A frame with no key down must not quit; the Space press that follows is down for the
        // next frame only.
        Frame();
        Assert.False(Application.quitRequested);
        Input.Press(KeyCode.Space);
        Frame();
        Assert.True(Application.quitRequested);

        // Reset again to clear the flag that Space raised, since EngineHost.Run runs no frames
        // once quit has been asked and the card's later timings could not be reached.
        EngineHost.Reset();
        var quit = Wired<quitbutton>();
        var card = Wired<title>();
        ShowsAt(37f, () => card.titlecard.activeSelf);
        ShowsAt(45f, () => card.exitbutton.activeSelf);
        ShowsAt(108f, () => quit.button.activeSelf);
    }

    [Fact]
    public void SettingsLoadAtStartAndChange()
    {
        // The prefs are written before Settings() builds the script, so the checks below show what
        // it loads at start rather than its defaults.
        PlayerPrefs.SetFloat("MasterVolume", 0.1f);
        PlayerPrefs.SetInt("MuteClicking", 1);
        PlayerPrefs.SetInt("CensorContent", 1);
        var settings = Settings();
        var mixer = Get<AudioMixerGroup>(settings, "MasterMixerGroup").audioMixer;
        var image = settings.CensoredImages[0];
        var clicks = Get<GameObject>(settings, "MouseClickingAudio");
        Assert.Equal(0.1f, Get<Slider>(settings, "masterVolumeSlider").value);
        Assert.True(mixer.GetFloat("MasterVolume", out float level));
        // The expected mixer levels fit 20 times the base-10 log of the volume: 0.1 gives -20 and,
        // further on, 1 gives 0, while 0 is expected at -80 rather than minus infinity.
        Assert.Equal(-20f, level, 3);
        Assert.True(Get<Toggle>(settings, "MuteClickingToggle").isOn && !clicks.activeSelf);
        Assert.True(Get<Toggle>(settings, "CensorContentToggle").isOn && settings.censoredSlideshow.activeSelf && !settings.uncensoredSlideshow.activeSelf);
        Assert.Same(image.censoredImage, image.image.sprite);
        Assert.True(Get<Toggle>(settings, "FullscreenToggle").isOn);
        Assert.Equal("1920 x 1080 @ 60Hz", Get<TextMeshProUGUI>(settings, "ResolutionText").text);

        // Each setter is expected both to apply its change and to write it to PlayerPrefs, as the
        // read-backs that follow check.
        settings.SetMasterVolume(1f);
        settings.SetMuteClickingToggle(false);
        settings.SetCensorContentToggle(false);
        settings.SetFullscreenToggle(false);
        Assert.True(mixer.GetFloat("MasterVolume", out level));
        Assert.Equal((0f, 1f, 0, 0), (level, PlayerPrefs.GetFloat("MasterVolume"), PlayerPrefs.GetInt("MuteClicking"), PlayerPrefs.GetInt("CensorContent")));
        Assert.True(clicks.activeSelf && settings.uncensoredSlideshow.activeSelf && !settings.censoredSlideshow.activeSelf && !Screen.fullScreen);
        Assert.Same(image.uncensoredImage, image.image.sprite);
        settings.SetMasterVolume(0f);
        Assert.True(mixer.GetFloat("MasterVolume", out level));
        Assert.Equal(-80f, level, 3);
    }

    [Fact]
    public void PinSetupThenLogin()
    {
        // The EventSystem's Awake makes it EventSystem.current; after the first Frame the pin
        // field's object is expected to be the selected one.
        var events = Add<EventSystem>();
        var pin = Wired<pinnumber>("targetObject", "locksprite", "settingsscreen");
        var pinField = pin.inputField = pin.gameObject.AddComponent<InputField>();
        var (login, loginField) = Locked<USERPASS>();
        Frame();
        Assert.Same(pin.gameObject, events.currentSelectedGameObject);
        pinField.text = "4821";
        pinField.onEndEdit.Invoke(pinField.text);
        Shows(pin, "!locksprite", "unlocksprite", "!settingsscreen", "targetObject");
        ShowsAt(2f, () => !pin.targetObject.activeSelf);
        loginField.text = "4821";
        login.CheckPass();
        // The panel reads as null because a destroyed object compares equal to null.
        Assert.True(login.passwordPannel == null && login.controller.activeSelf);
    }

    [Fact]
    public void MailLoginSwapsToTheInbox()
    {
        var mail = Wired<email>("passwordpage", "oldemailbutton");
        (mail.emailInput, mail.passwordInput, mail.feedbackText, mail.submitButton) = (Add<InputField>(), Add<InputField>(), Add<Text>(), Add<Button>());
        var hint = Wired<hintButton>();
        Frame();
        mail.emailInput.text = "ShootTheDog77";
        mail.passwordInput.text = "necronomicock";
        Assert.Equal(("SHOOTTHEDOG77", "NECRONOMICOCK"), (mail.emailInput.text, mail.passwordInput.text));
        mail.submitButton.onClick.Invoke();
        Assert.Equal("Login successful! Accessing account.", mail.feedbackText.text);
        hint.open();
        ShowsAt(2f, () => mail.emailpage.activeSelf, () => !mail.passwordpage.activeSelf, () => !mail.oldemailbutton.activeSelf, () => mail.newemailbutton.activeSelf);
        ShowsAt(5f, () => hint.hint.activeSelf);
        hint.ShowHINT();
        // hint.hint compares equal to null both when the field is cleared and when its object has
        // been destroyed.
        Assert.True(hint.hintText.activeSelf && hint.hint == null);
        Flips<newemailhint>(h => h.showhint(), "hintText");
    }

    [Fact]
    public void MailboxPagesAndTimedMail()
    {
        Flips<emailnav>(n => n.openTrash(), "!trashButton", "inboxButton", "trashPage", "!inboxPage");
        Flips<emailnav>(n => n.openInbox(), "trashButton", "!inboxButton", "!trashPage", "inboxPage");
        Flips<trashinbox>(t => t.displaytrash(), "trashTitle", "!inboxTitle");
        Flips<trashinbox>(t => t.displayinbox(), "!trashTitle", "inboxTitle");
        Flips<newmailbutton>(b => b.buttonswap(), "!oldbutton", "newbutton");
        var later = Wired<newmailbutton>("oldbutton");
        later.buttonswapVILE();
        var death = Wired<EMAILDEATH>();
        death.downloadit();
        var mail = Wired<NEWEMAIL>();
        (mail.gametime, mail.animresettime) = (10f, 20f);
        var final = Wired<finalemail>("lastmail");
        ShowsAt(5f, () => death.notification.activeSelf, () => death.newemail.activeSelf);
        ShowsAt(10f, () => mail.newemail.activeSelf, () => mail.notification.activeSelf);
        ShowsAt(15f, () => !death.notification.activeSelf);
        ShowsAt(20f, () => !mail.notification.activeSelf);
        ShowsAt(65f, () => later.newbutton.activeSelf, () => !later.oldbutton.activeSelf);
        ShowsAt(70f, () => final.newemail.activeSelf, () => final.notification.activeSelf, () => !final.lastmail.activeSelf);
    }

    [Fact]
    public void PasswordsOpenTheirFoldersAndSites()
    {
        var (bin, binField) = Locked<CheckPassword>("oldButton", "passwordPannel");
        var (imposter, imposterField) = Locked<IMPASS>("oldButton", "passwordPannel");
        var (molly, mollyField) = Locked<mollypass>("oldButton", "passwordPannel");
        var (mail, mailField) = Locked<emailPass>("oldbutton", "passwordPannel");
        var (para, paraField) = Locked<parapass>();
        var (site, siteField) = Locked<entersnuffsite>("passwordpage");
        var (bid, bidField) = Locked<BID>();
        var (perfume, perfumeField) = Locked<PERFUMEPASS>("passpage");
        perfume.delaytime = 4f;
        // This Frame runs Start on each script not yet started, before any text is entered.
        Frame();
        (binField.text, imposterField.text, mollyField.text, mailField.text, paraField.text, siteField.text) = ("ginny", "4682974k", "hedgeland", "1998", "imbalance", "sugarwater");
        Assert.Equal("GINNY", binField.text);
        // The six scripts share no base type, so CheckPass is found by name through reflection and
        // run on each.
        foreach (var script in new MonoBehaviour[] { bin, imposter, molly, mail, para, site }) script.GetType().GetMethod("CheckPass").Invoke(script, null);
        foreach (var folder in new MonoBehaviour[] { bin, imposter, molly }) Shows(folder, "recycleBin", "newButton", "!oldButton", "!passwordPannel");
        Shows(mail, "email", "newButton", "!oldbutton", "!passwordPannel");
        Shows(para, "paraHome");
        Assert.True(para.paralocked == null);
        Shows(site, "snuffpage", "!passwordpage");
        // bidtext is hidden before each digit, so each of 0, 5 and 9 is seen to show it again on
        // its own.
        foreach (var digit in new[] { "0", "5", "9" })
        {
            bid.bidtext.SetActive(false);
            bidField.text = digit;
            bid.CheckPass();
            Shows(bid, "bidtext");
        }

        perfumeField.text = "wickedness";
        // With delaytime 4, nothing is logged by 3.9 s and the message comes by 4.1 s, while the
        // page change is already visible before then.
        Assert.Equal("", Logged(() => { perfume.CheckPass(); Run(3.9f); }));
        Shows(perfume, "gore", "!passpage");
        Assert.Equal("perfume unlocked, achievement achieved!\n", Logged(() => Run(0.2f)));
    }

    [Fact]
    public void SiteSignUpSendsTheMailLater()
    {
        var site = Wired<snuffsitepass>();
        (site.emailInput, site.passwordInput, site.feedbackText, site.submitButton) = (Add<InputField>(), Add<InputField>(), Add<Text>(), Add<Button>());
        Frame();
        (site.emailInput.text, site.passwordInput.text) = ("shootthedog77", "1971");
        site.submitButton.onClick.Invoke();
        Assert.Equal("you have entered an invalid email address OR birth year.", site.feedbackText.text);
        // Only the year changes between the two submits: 1971 is refused and 1972 accepted.
        site.passwordInput.text = "1972";
        site.submitButton.onClick.Invoke();
        Assert.Equal("Thank you! We will verify your details and send you the password shortly.", site.feedbackText.text);
        Assert.True(site.snuffmailcontroller.activeSelf);
        // The mail's log line is due between 247.8 and 248.1 s after the accepted submit.
        Assert.Equal("", Logged(() => Run(247.8f)));
        Assert.Equal("delayed almost 5 minutes\n", Logged(() => Run(0.3f)));
    }

    [Fact]
    public void CalculatorAddsClearsAndGrantsThePin()
    {
        var calculator = Add<SimpleCalculator>();
        var field = calculator.inputField = Add<InputField>();
        // Keys go in as 1, 2, +, 5, =, so 12 + 5 gives 17.
        Press(calculator, "1", "2", "+", "5", "=");
        Assert.Equal("17", field.text);
        calculator.OnClearButtonClick();
        Assert.Equal("", field.text);
        // After ToggleMode the same key handler takes a code, and 1234 followed by = is expected
        // to grant access.
        calculator.ToggleMode();
        Press(calculator, "1", "2", "3", "4", "=");
        Assert.Equal("Access Granted", field.text);
    }

    [Fact]
    public void DeathClockGivesADayOneToTenYearsAhead()
    {
        var clock = Add<deathclock>();
        (clock.birthdayInput, clock.resultText) = (Add<InputField>(), Add<Text>());
        clock.birthdayInput.text = "1990-04-12";
        clock.GenerateRandomFutureDate();
        const string prefix = "Your Last Day Will Be... ";
        Assert.StartsWith(prefix, clock.resultText.text);
        // Only the result's year is checked, 1 to 10 years after the current one, and it is read
        // with the MM/dd/yyyy pattern in the current culture.
        var day = DateTime.ParseExact(clock.resultText.text.Substring(prefix.Length), "MM/dd/yyyy", CultureInfo.CurrentCulture);
        Assert.InRange(day.Year - DateTime.Now.Year, 1, 10);

        var achievement = Add<DeathclockAchievement>();
        achievement.delaytime = 3f;
        // With delaytime 3, nothing is logged by 2.9 s and the achievement line comes by 3.1 s.
        Assert.Equal("", Logged(() => { achievement.delayachievement(); Run(2.9f); }));
        Assert.Equal("death calculated, achievement achieved!\n", Logged(() => Run(0.2f)));
        Flips<birthdaypopup>(b => b.triggerpop(), "popup");
    }

    [Fact]
    public void LeftControlTogglesTheNotes()
    {
        var tip = Wired<tabnotes>("notestip");
        var notes = Wired<notescontroller>();
        // LeftControl is down on the first of the two Frames only, so the second Frame cannot
        // toggle the notes back.
        Input.Press(KeyCode.LeftControl);
        Frame();
        Frame();
        Assert.True(notes.notesPanel.activeSelf);
        Input.Press(KeyCode.LeftControl);
        Frame();
        Assert.False(notes.notesPanel.activeSelf);
        ShowsAt(60f, () => !tip.notestip.activeSelf);
    }

    [Fact]
    public void DesktopClockShowsTheTime()
    {
        var desktop = Add<clock>();
        desktop.clockText = Add<Text>();
        // The time is read on both sides of the Frame, so a minute rolling over in between still
        // passes.
        var before = DateTime.Now.ToString("hh:mm");
        Frame();
        Assert.Contains(desktop.clockText.text, new[] { before, DateTime.Now.ToString("hh:mm") });
    }

    [Fact]
    public void DownloadsShowTheirButtonAfterTheDialUp()
    {
        var app = Wired<download>();
        var broken = Wired<breakgame>();
        app.downloadit();
        broken.downloadit();
        Assert.True(app.dialup.isPlaying && broken.dialup.isPlaying);
        Shows(app, "downloadbar");
        Shows(broken, "downloadbar");
        ShowsAt(23f, () => app.appButton.activeSelf, () => !app.downloadbar.activeSelf, () => broken.newbutton.activeSelf, () => !broken.downloadbar.activeSelf);
    }

    [Fact]
    public void PopUpsComeOnTimeAndErrorsClose()
    {
        var pops = Wired<popupcontroller>();
        var trigger = Wired<popuptrigger>();
        // The trigger gets its own AudioSource so that the alert's isPlaying can be checked when
        // the first page appears.
        trigger.alert = Add<AudioSource>();
        Flips<popupcontrolleron>(p => p.TurnOn(), "controller");
        Flips<closeerrorpages>(e => e.closeem(), Numbered("error", 10));
        ShowsAt(55f, () => pops.popup1.activeSelf);
        ShowsAt(66f, () => pops.popup2.activeSelf);
        ShowsAt(77f, () => pops.popup3.activeSelf);
        ShowsAt(87f, () => pops.popup4.activeSelf);
        ShowsAt(93f, () => pops.popup5.activeSelf);
        ShowsAt(113f, () => new[] { pops.popup1, pops.popup2, pops.popup3, pops.popup4, pops.popup5 }.All(p => !p.activeSelf));
        ShowsAt(131f, () => trigger.poppage.activeSelf, () => trigger.alert.isPlaying);
        ShowsAt(141f, () => trigger.poppage2.activeSelf);
        ShowsAt(149f, () => trigger.poppage3.activeSelf);
        ShowsAt(152f, () => trigger.poppage4.activeSelf);
        ShowsAt(158f, () => trigger.popanim.activeSelf);
        ShowsAt(166f, () => trigger.poppage5.activeSelf);
    }

    [Fact]
    public void VideosOpenAndClose()
    {
        Flips<PLAYVIDEO>(p => p.openvideo(), "video");
        Flips<resetvidoe>(r => r.closevideos(), Numbered("video", 7));
        var player = Wired<videocontroller>("movie");
        var movie = Wired<CLOSEmOVIE>("movie");
        ShowsAt(19f, () => !player.movie.activeSelf);
        ShowsAt(65.5f, () => !movie.movie.activeSelf);
    }

    [Fact]
    public void PhotosAndAScreenshotSavedAsPng()
    {
        Flips<takephoto>(t => t.takepic(), "photo");
        var picture = Flips<picture>(p => p.showpic(), "photo");
        Flips<closephotos>(c => c.closeem(), Numbered("photo", 7));
        ShowsAt(8f, () => !picture.photo.activeSelf);

        var shot = Add<takeScreenshot>();
        var image = shot.gameObject.AddComponent<Image>();
        // The image starts disabled so that TakeShot is seen to enable it.
        image.enabled = false;
        Wire(shot, "whereToShowScreenShot", image);
        var log = Logged(() => { shot.TakeShot(); Frame(); });
        Assert.True(image.enabled);
        Assert.Equal(1920, image.sprite.texture.width);
        // The saved file's path is whatever follows "Screenshot saved to: " in the log; the file
        // is deleted once its bytes are read.
        var path = log.Trim().Substring("Screenshot saved to: ".Length);
        Assert.Equal(Application.persistentDataPath, Path.GetDirectoryName(path));
        var png = File.ReadAllBytes(path);
        File.Delete(path);
        Assert.Equal(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, png.Take(8));
        // Width and height sit at bytes 16 and 20: after the 8-byte signature come the IHDR
        // chunk's 4-byte length and 4-byte type, then its data.
        Assert.Equal((1920, 1080), (BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20))));
    }

    [Fact]
    public void RebootKeepsOnlyTheListedElements()
    {
        var reboot = Flips<reboot>(r => r.rebootit(), "rebootanim");
        var move = Add<rebootmove>();
        move.canvas = Add<Canvas>();
        // Both children start shown under the canvas; only the one listed in uiElementsToKeep must
        // still be shown after closeUI.
        var (kept, closed) = (Obj(true), Obj(true));
        kept.transform.SetParent(move.canvas.transform);
        closed.transform.SetParent(move.canvas.transform);
        move.uiElementsToKeep = new() { kept };
        move.closeUI();
        ShowsAt(2.5f, () => reboot.rebootanim == null, () => !closed.activeSelf);
        Assert.True(kept.activeSelf);
    }

    [Fact]
    public void WalkThroughToTheEnding()
    {
        Flips<startmary>(s => s.startgame(), "!startscreen", "startarrows", "startscene");
        Flips<MaryController>(m => m.sceneChange(), "!currentScene", "!currentArrows", "nextScene", "nextArrows");
        Flips<ArrowReplace>(a => a.arrowchange(), "!oldArrows", "newArrows");
        Flips<marysetactive>(m => m.turnon(), "controls", "photomenu");
        Flips<marybuttonmenu>(m => m.turnoff(), Numbered("photo", 14));
        var camera = Flips<Audio>(a => a.playcamera(), "flash", "!currentCam", "newcam");
        Assert.True(Flips<hole>(h => h.doorslam(), "!frontbuttonsold", "frontbuttonsnew").door.isPlaying);
        Assert.True(Flips<spinone>(s => s.doorscare()).bathroomdoor.isPlaying);
        Assert.True(Flips<scratching>(s => s.playscratch()).scratch.isPlaying);
        Flips<stopscratc>(s => s.stopscratching(), "!scratching");
        var ending = Wired<endingtrigger>("idle", "curentarrows", "dialbox", "endingscene");
        ending.camera = Add<AudioSource>();
        ending.ending();
        Shows(ending, "!idle", "animation", "!curentarrows", "endingarrows", "!dialbox", "endingscene", "!endingscreen");
        // camera here is the Audio script from the Flips call above, whose camera source must
        // still be playing alongside the ending's.
        Assert.True(camera.camera.isPlaying && ending.camera.isPlaying);
        ShowsAt(3f, () => !camera.flash.activeSelf);
        ShowsAt(8f, () => ending.endingscreen.activeSelf, () => !ending.endingscene.activeSelf, () => !ending.endingarrows.activeSelf);
        Flips<ENDING>(e => e.ending(), "endscreen");
        Flips<endgamefinal>(e => e.Reset(), "!endscreen", "startscreen", "dialbox");
    }

    [Fact]
    public void DialogueTypesEachSentenceAndClosesAtTheEnd()
    {
        var manager = Add<DialogueManager>();
        (manager.dialogueText, manager.button, manager.diatext) = (Add<TextMeshProUGUI>(), Add<Animator>(), Add<Animator>());
        var trigger = Add<DialogueTrigger>();
        (trigger.dialogueManager, trigger.dialogue) = (manager, new Dialogue { sentences = new[] { "Hi", "Bye" } });
        var button = trigger.gameObject.AddComponent<Button>();
        button.onClick.AddListener(trigger.TriggerDialogue);
        Frame();
        button.onClick.Invoke();
        Assert.True(manager.button.GetBool("isOpen") && manager.diatext.GetBool("isOpen"));
        // The first letter is there right after the click because StartCoroutine runs the typing
        // at once up to its first yield; each later Frame adds one letter, so one Frame gives "Hi"
        // and, after the next sentence, two Frames give "Bye".
        Assert.Equal("H", manager.dialogueText.text);
        Frame();
        Assert.Equal("Hi", manager.dialogueText.text);
        manager.DisplayNextSentance();
        Frame();
        Frame();
        Assert.Equal("Bye", manager.dialogueText.text);
        manager.DisplayNextSentance();
        Assert.False(manager.button.GetBool("isOpen") || manager.diatext.GetBool("isOpen"));
    }

    [Fact]
    public void TextIsTypedAndHidden()
    {
        var hidden = Wired<textscript>("text");
        var typer = Add<TypewriterEffect>();
        (typer.targetText, typer.triggerButton, typer.fullText, typer.typingSpeed) = (Add<Text>(), Add<Button>(), "Hey", 0.5f);
        // The text starts as "old" so that the first Frame can be seen to clear it.
        typer.targetText.text = "old";
        Frame();
        Assert.Equal("", typer.targetText.text);
        typer.triggerButton.onClick.Invoke();
        Assert.Equal("H", typer.targetText.text);
        // With typingSpeed 0.5 each letter after the first comes 0.5 s later, so "H" stays through
        // 0.4 s, "He" shows by 0.6 s and "Hey" by 1.1 s.
        Run(0.4f);
        Assert.Equal("H", typer.targetText.text);
        Run(0.2f);
        Assert.Equal("He", typer.targetText.text);
        Run(0.5f);
        Assert.Equal("Hey", typer.targetText.text);
        ShowsAt(3f, () => !hidden.text.activeSelf);
    }

    [Fact]
    public void ScreenEffectsFeedTheirMaterials()
    {
        // An 8 x 4 screen gives 32 pixels, so index 31 is the last one; the red camera background
        // must reach targetTexture through OnRenderImage.
        Screen.SetResolution(8, 4, false);
        var glitch = Add<PixelGlitchEffect>();
        var camera = glitch.GetComponent<Camera>();
        (camera.backgroundColor, camera.targetTexture, glitch.glitchMaterial) = (new Color(1, 0, 0), new RenderTexture(8, 4, 24), new Material());
        Frame();
        Assert.Equal((0.5f, 5f), (glitch.glitchMaterial.GetFloat("_GlitchAmount"), glitch.glitchMaterial.GetFloat("_GlitchFrequency")));
        Assert.Equal(new Color(1, 0, 0), camera.targetTexture.GetPixels()[31]);
        (camera.backgroundColor, glitch.glitchMaterial) = (new Color(0, 0, 1), null);
        Frame();
        Assert.Equal(new Color(0, 0, 1), camera.targetTexture.GetPixels()[31]);

        var mouse = Add<mouseeffect>();
        mouse.blackHoleMaterial = new Material();
        // The mouse at (4, 1) on the 8 x 4 screen divides to (0.5, 0.25), the expected _MousePos.
        Input.mousePosition = new Vector3(4, 1, 0);
        Frame();
        Assert.Equal(new Vector4(0.5f, 0.25f, 0, 0), mouse.blackHoleMaterial.GetVector("_MousePos"));
        Assert.Equal(0.2f, mouse.blackHoleMaterial.GetFloat("_Radius"));
    }

    [Fact]
    public void PagesAndButtonsSwap()
    {
        Flips<backbuttoncontroller>(b => { b.HideButton(); b.openScreen(); }, "!backButton", "loadScreen");
        Flips<backbuttoncontroller>(b => { b.showButton(); b.closeScreen(); }, "backButton", "!loadScreen");
        Flips<buttonopenpage>(b => b.opennew(), "newpage");
        Flips<closeonclose>(c => c.doit(), "!toclose");
        Flips<onclic>(o => o.textfix(), "displaytext", "!hidetext");
        Flips<postorder>(p => p.switchorder(), "!currentpage", "newpage");
        Flips<removebutton>(r => r.replacebutton(), "!oldbutton", "newbutton");
        Flips<swap>(s => s.starttimer(), "timer");
        Flips<PARASTAR>(p => p.showhint(), "hint");
        Flips<PARASTAR>(p => p.hidehint(), "!hint");
        var page = Wired<next>("oldPage");
        // A Frame with no mouse press keeps the old page; PressMouseButton(0) makes button 0 down
        // for the next Frame only.
        Frame();
        Shows(page, "!nextPage", "oldPage");
        Input.PressMouseButton(0);
        Frame();
        Shows(page, "nextPage", "!oldPage");
    }

    [Fact]
    public void ClickSoundsPlay()
    {
        Assert.True(Flips<playclick>(p => p.clickit()).click.isPlaying);
        Assert.True(Flips<playsoundonbutton>(p => p.playsound()).soundeffect.isPlaying);
        Assert.Equal("this workes\n", Logged(Add<test>().testbutton));
    }
}
