using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules and error paths that the jobs rest on.</summary>
public class RuleTests : SceneTest
{
    [Fact]
    public void AWrongPasswordClearsTheField()
    {
        var bin = Obj(true).AddComponent<CheckPassword>();
        var field = bin.gameObject.AddComponent<InputField>();
        (bin.recycleBin, bin.passwordPannel) = (Obj(), Obj(true));
        Frame();
        field.text = "molly";
        bin.CheckPass();
        Assert.Equal("", field.text);
        Assert.False(bin.recycleBin.activeSelf);
    }
}
