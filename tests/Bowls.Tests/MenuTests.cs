using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void MainMenuFollowsTheScreenAndEntersColourChoice()
    {
        Run("load 0", "screen 1100 600", "frames 2");
        var title = Find("title").guiTexture.pixelInset;
        Assert.Equal((-250f, 117.15f, 500f, 177.5f), (title.x, title.y, title.width, title.height));
        Assert.True(Find("menuBowl").transform.position.x > 0);

        Run("send enter OnMouseEnter", "frames 1");
        Assert.Equal("hover", Find("enter").guiTexture.texture.name);
        PlayerPrefs.SetInt("P2Colour", 3);
        Run("send enter OnMouseDown", "frames 1");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal((1, 1, 1), (PlayerPrefs.GetInt("FirstBowl"), PlayerPrefs.GetInt("P1Colour"), PlayerPrefs.GetInt("P2Colour")));
    }
}
