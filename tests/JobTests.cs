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
    }
}
