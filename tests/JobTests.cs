using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each job of the game, started as the player would.</summary>
public class JobTests : SceneTest
{
    [Fact]
    public void TitleScreenLoadsTheComputerSixSecondsAfterStart()
    {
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

        Add<startscreen>().loadgame();
        Assert.Equal("SampleScene", ActiveScene);
        Add<gotobroken>().breakit();
        Run(2.9f);
        Assert.Equal("SampleScene", ActiveScene);
        Run(0.2f);
        Assert.Equal("BROKEN COMPUTER", ActiveScene);
    }

    [Fact]
    public void PasswordsOpenTheirFolders()
    {
        var bin = Obj(true).AddComponent<CheckPassword>();
        var field = bin.gameObject.AddComponent<InputField>();
        (bin.recycleBin, bin.oldButton, bin.newButton, bin.passwordPannel) = (Obj(), Obj(true), Obj(), Obj(true));
        Frame();
        field.text = "ginny";
        Assert.Equal("GINNY", field.text);
        bin.CheckPass();
        Assert.True(bin.recycleBin.activeSelf && bin.newButton.activeSelf && !bin.oldButton.activeSelf && !bin.passwordPannel.activeSelf);

        var perfume = Obj(true).AddComponent<PERFUMEPASS>();
        var perfumeField = perfume.gameObject.AddComponent<InputField>();
        (perfume.gore, perfume.passpage, perfume.delaytime) = (Obj(), Obj(true), 4f);
        Frame();
        perfumeField.text = "wickedness";
        Assert.Equal("", Logged(() => { perfume.CheckPass(); Run(3.9f); }));
        Assert.True(perfume.gore.activeSelf && !perfume.passpage.activeSelf);
        Assert.Equal("perfume unlocked, achievement achieved!\n", Logged(() => Run(0.2f)));
    }

    [Fact]
    public void DialogueTypesEachSentenceAndClosesAtTheEnd()
    {
        var manager = Add<DialogueManager>();
        (manager.dialogueText, manager.button, manager.diatext) = (Add<TMPro.TextMeshProUGUI>(), Add<Animator>(), Add<Animator>());
        var trigger = Add<DialogueTrigger>();
        (trigger.dialogueManager, trigger.dialogue) = (manager, new Dialogue { sentences = new[] { "Hi", "Bye" } });
        var button = trigger.gameObject.AddComponent<Button>();
        button.onClick.AddListener(trigger.TriggerDialogue);
        Frame();
        button.onClick.Invoke();
        Assert.True(manager.button.GetBool("isOpen") && manager.diatext.GetBool("isOpen"));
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
}
