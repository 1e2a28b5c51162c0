// The engine's part for the game's opening, on the engine stand-in: the title screen and the
// computer's boot screen built as their scenes would be, from the real scripts in src/, and driven by
// lines from standard input (PIN first, then the login).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

GameObject Hidden(string name)
{
    var gameObject = new GameObject(name);
    gameObject.SetActive(false);
    return gameObject;
}

// Title screen: the start button's click, saved in the scene, calls startbutton.
new GameObject("EventSystem").AddComponent<EventSystem>();
var title = new GameObject("StartButton").AddComponent<start>();
(title.button, title.intro, title.background) = (title.gameObject, Hidden("Intro"), Hidden("Background"));
var startButton = title.gameObject.AddComponent<Button>();
startButton.onClick.AddListener(title.startbutton);
startButton.onClick.Invoke();
while (SceneManager.GetActiveScene().name != "Computer") EngineHost.Frame(0.1f);
Console.WriteLine("Scene: " + SceneManager.GetActiveScene().name + " (" + Time.time.ToString("0.0") + " s)");

// The computer's boot screen: the PIN setup field, then the login field on the password panel.
new GameObject("EventSystem").AddComponent<EventSystem>();
var pinField = new GameObject("PinField").AddComponent<InputField>();
var pin = pinField.gameObject.AddComponent<pinnumber>();
(pin.inputField, pin.targetObject, pin.locksprite, pin.unlocksprite, pin.settingsscreen) =
    (pinField, new GameObject("PinScreen"), new GameObject("Lock"), Hidden("Unlock"), new GameObject("SettingsScreen"));
pinField.transform.SetParent(pin.targetObject.transform);
var loginField = new GameObject("LoginField").AddComponent<InputField>();
var login = loginField.gameObject.AddComponent<USERPASS>();
(login.passwordPannel, login.controller) = (new GameObject("PasswordPanel"), Hidden("DesktopController"));
loginField.transform.SetParent(login.passwordPannel.transform);
EngineHost.Frame(0.1f);

var shown = new[] { pin.targetObject, pin.locksprite, pin.unlocksprite, pin.settingsscreen, login.passwordPannel, login.controller };
string line;
while (!login.controller.activeSelf && (line = Console.ReadLine()) != null)
{
    bool pinTaken = pinnumber.GetStoredPin() != "";
    var field = pinTaken ? loginField : pinField;
    Console.WriteLine("> " + line + " (" + (pinTaken ? "login" : "PIN") + ")");
    field.text = line;
    if (pinTaken) login.CheckPass();
    else pinField.onEndEdit.Invoke(pinField.text);
    EngineHost.Run(3f);
    Console.WriteLine("  the field " + (field == null ? "is destroyed" : "holds \"" + field.text + "\""));
    Console.WriteLine("  " + string.Join(", ", shown.Select(o => o.name + ": " + (o == null ? "destroyed" : o.activeSelf ? "shown" : "hidden"))));
}
