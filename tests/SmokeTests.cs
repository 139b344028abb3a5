using UnityEngine;
using Xunit;

public class SmokeTests
{
    [Fact]
    public void MenuAndDriveLoad()
    {
        MainMenuUIManager menu = Play.Menu();
        Assert.True(menu.Namepanel.activeSelf);
        GameManageR manager = Play.Drive("Free");
        Play.Do("drive 50 3000", "wait 1");
        Assert.True(Play.Bus.gas < 1f);
    }
}
