using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test builds its scene from real src/ components on a clean engine stand-in.</summary>
public abstract class SceneTest
{
    protected SceneTest() => EngineHost.Reset();

    protected static GameObject Obj(bool active = false)
    {
        var gameObject = new GameObject();
        gameObject.SetActive(active);
        return gameObject;
    }

    protected static T Add<T>() where T : Component => new GameObject().AddComponent<T>();

    // A private [SerializeField] field, filled as a scene would.
    protected static void Wire(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);

    protected static void Run(float seconds) => EngineHost.Run(seconds);
    protected static void Frame() => EngineHost.Frame(0.1f);
    protected static string ActiveScene => SceneManager.GetActiveScene().name;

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
