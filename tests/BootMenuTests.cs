using StandIn;
using UnityEngine;
using Xunit;

public class BootMenuTests : Base
{
    [Fact]
    public void bootSetsLanguageAndSettingsThenLoadsMenu()
    {
        PlayerPrefs.SetInt("music", 0);
        Host.systemLanguage = SystemLanguage.Russian;
        boot();
        Assert.Equal(1, LocScr.lang);
        Assert.Equal("Тут все просто", LocScr.getText(0));
        Assert.Equal(0, LocScr.music);
        Assert.Equal(1, LocScr.sound);
        Assert.Equal(60, Application.targetFrameRate);
        Assert.Equal(1, Host.scene);
        Assert.NotNull(GameObject.Find("_Scriptor"));
    }
}
