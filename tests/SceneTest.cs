using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test builds its scene from real src/ components on a clean engine stand-in.</summary>
public abstract class SceneTest
{
    const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    protected SceneTest() => EngineHost.Reset();

    protected static GameObject Obj(bool active = false)
    {
        var gameObject = new GameObject();
        gameObject.SetActive(active);
        return gameObject;
    }

    protected static T Add<T>() where T : Component => new GameObject().AddComponent<T>();

    // A field as the scene fills it, private [SerializeField] ones too.
    protected static void Wire(object target, string field, object value) => target.GetType().GetField(field, Fields).SetValue(target, value);
    protected static T Get<T>(object target, string field) => (T)target.GetType().GetField(field, Fields).GetValue(target);

    /// <summary>The script on an active object: each GameObject field a new object, shown if named; each sound a new AudioSource.</summary>
    protected static T Wired<T>(params string[] shown) where T : Component
    {
        var script = Obj(true).AddComponent<T>();
        foreach (var field in typeof(T).GetFields())
            if (field.FieldType == typeof(AudioSource)) field.SetValue(script, Add<AudioSource>());
            else if (field.FieldType == typeof(GameObject)) field.SetValue(script, Obj(shown.Contains(field.Name)));
        return script;
    }

    // Each named field is shown, or hidden where the name starts with '!'.
    protected static void Shows(object script, params string[] names)
    {
        foreach (var name in names)
            Assert.True(Get<GameObject>(script, name.TrimStart('!')).activeSelf != name.StartsWith('!'), script.GetType().Name + " " + name);
    }

    /// <summary>Wires T with each named field in the opposite state, acts, and checks that each one flipped.</summary>
    protected static T Flips<T>(Action<T> act, params string[] names) where T : Component
    {
        var script = Wired<T>(names.Where(n => n.StartsWith('!')).Select(n => n.Substring(1)).ToArray());
        act(script);
        Shows(script, names);
        return script;
    }

    protected static string[] Numbered(string field, int count) => Enumerable.Range(1, count).Select(i => "!" + field + i).ToArray();

    // A password script on the object with its InputField, its GameObject fields shown if named.
    protected static (T script, InputField field) Locked<T>(params string[] shown) where T : MonoBehaviour
    {
        var script = Wired<T>(shown);
        var field = script.gameObject.AddComponent<InputField>();
        if (script is entersnuffsite site) site.inputTextField = field;
        return (script, field);
    }

    // The calculator's buttons, as the scene wires them, pressed in turn.
    protected static void Press(SimpleCalculator calculator, params string[] keys)
    {
        foreach (var key in keys)
            if (key == "+") calculator.OnAdditionButtonClick();
            else if (key == "-") calculator.OnSubtractionButtonClick();
            else if (key == "=") calculator.OnEqualButtonClick();
            else calculator.OnNumberButtonClick(key);
    }

    protected static SettingsController Settings()
    {
        var settings = Obj(true).AddComponent<SettingsController>();
        Wire(settings, "MasterMixerGroup", new AudioMixerGroup());
        Wire(settings, "masterVolumeSlider", Add<Slider>());
        foreach (var toggle in new[] { "MuteClickingToggle", "CensorContentToggle", "FullscreenToggle" }) Wire(settings, toggle, Add<Toggle>());
        Wire(settings, "MouseClickingAudio", Obj(true));
        Wire(settings, "ResolutionText", Add<TextMeshProUGUI>());
        (settings.uncensoredSlideshow, settings.censoredSlideshow) = (Obj(), Obj());
        settings.CensoredImages = new List<CensoredImage> { new CensoredImage { image = Add<Image>(), uncensoredImage = new Sprite(), censoredImage = new Sprite() } };
        Frame();
        return settings;
    }

    protected static void Run(float seconds) => EngineHost.Run(seconds);
    protected static void Frame() => EngineHost.Frame(0.1f);
    protected static string ActiveScene => SceneManager.GetActiveScene().name;

    /// <summary>Runs to just before the given game time, where nothing has shown yet, then past it, where all has.</summary>
    protected static void ShowsAt(float time, params Func<bool>[] shown)
    {
        Run(time - 0.15f - Time.time);
        Assert.DoesNotContain(shown, s => s());
        Run(0.3f);
        Assert.All(shown, s => Assert.True(s()));
    }

    // What the scripts log while the action runs.
    protected static string Logged(Action action)
    {
        var (output, error, log) = (Console.Out, Console.Error, new StringWriter());
        Console.SetOut(log);
        Console.SetError(log);
        try { action(); }
        finally
        {
            Console.SetOut(output);
            Console.SetError(error);
        }
        return log.ToString();
    }
}
