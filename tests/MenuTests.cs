using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void SoundButtonTurnsTheSoundOffAndItStaysOffAfterARestart()
    {
        Host.Click(MenuManager.menuManager.BtnSoundOnOff);

        Assert.False(MenuManager.menuManager.Sound.activeSelf);
        Restart();
        Assert.False(MenuManager.menuManager.Sound.activeSelf);
        Host.Click(MenuManager.menuManager.BtnSoundOnOff);
        Assert.True(MenuManager.menuManager.Sound.activeSelf);
    }
}
