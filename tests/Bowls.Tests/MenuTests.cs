/*
 * Walks the menu levels: the main menu (0), the colour choice (2), the number of ends (3) and the
 * result (4), checking layout, the level each enter loads and the PlayerPrefs values left for the
 * green.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void MainMenuFollowsTheScreenAndEntersColourChoice()
    {
        Run("load 0", "screen 1100 600", "frames 2");
        var title = Find("title").guiTexture.pixelInset;
        // On a 1100 by 600 screen the title is 500 wide and centred, its inset x being minus half
        // its width.
        Assert.Equal((-250f, 117.15f, 500f, 177.5f), (title.x, title.y, title.width, title.height));
        Assert.True(Find("menuBowl").transform.position.x > 0);

        Run("send enter OnMouseEnter", "frames 1");
        Assert.Equal("hover", Find("enter").guiTexture.texture.name);
        PlayerPrefs.SetInt("P2Colour", 3);
        Run("send enter OnMouseDown", "frames 1");
        Assert.Equal(2, Application.loadedLevel);
        // Entering the colour choice resets P2Colour from 3 back to 1 along with FirstBowl and
        // P1Colour.
        Assert.Equal((1, 1, 1), (PlayerPrefs.GetInt("FirstBowl"), PlayerPrefs.GetInt("P1Colour"), PlayerPrefs.GetInt("P2Colour")));
    }

    /// <summary>
    /// Reads by reflection the texture name on the bowlShape1 object held by component T of the
    /// named object, so one helper serves the different menu scripts.
    /// </summary>
    static string Preview<T>(string bowl) where T : MonoBehaviour =>
        ((GameObject)typeof(T).GetField("bowlShape1").GetValue(Find(bowl).GetComponent<T>())).renderer.material.mainTexture.name;

    [Fact]
    public void ColourChoiceShowsEachPlayersColourAndRefusesEqualColours()
    {
        PlayerPrefs.SetInt("P1Colour", 1);
        PlayerPrefs.SetInt("P2Colour", 1);
        // Player two choosing green, player one's colour, keeps enter on level 2.
        Run("load 2", "frames 1", "send p2Green OnMouseDown", "send enter OnMouseDown", "frames 1");
        Assert.Equal(2, Application.loadedLevel);

        Run("send p1Yellow OnMouseDown", "send p2Blue OnMouseDown", "frames 1");
        Assert.Equal((2, 3), (PlayerPrefs.GetInt("P1Colour"), PlayerPrefs.GetInt("P2Colour")));
        Assert.Equal(("yellow", "blue"), (Preview<Bowl1ColourMenu>("bowlP1"), Preview<Bowl2ColourMenu>("bowlP2")));
        Run("send enter OnMouseDown", "frames 1");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void EndsChoiceResetsTheMatchAndStartsTheGreen()
    {
        PlayerPrefs.SetInt("TotalFrames", 5);
        PlayerPrefs.SetInt("P1Score", 4);
        PlayerPrefs.SetInt("FrameNumber", 3);
        Run("load 3", "frames 1");
        Assert.Equal(1, PlayerPrefs.GetInt("TotalFrames"));
        // Clicked as soon as the level loads, as a player following the README does.
        Run("load 3", "send eightEnds OnMouseDown", "send enter OnMouseDown", "frames 1");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal((8, 0, 0, 1), (PlayerPrefs.GetInt("TotalFrames"), PlayerPrefs.GetInt("P1Score"), PlayerPrefs.GetInt("P2Score"), PlayerPrefs.GetInt("FrameNumber")));
    }

    [Theory]
    [InlineData(2, 5, "Player Two wins... by 5 to 2", "yellow")]
    [InlineData(6, 1, "Player One wins... by 6 to 1", "green")]
    public void ResultNamesTheWinnerInTheWinnersColour(int p1Score, int p2Score, string text, string colour)
    {
        PlayerPrefs.SetInt("P1Colour", 1);
        PlayerPrefs.SetInt("P2Colour", 2);
        PlayerPrefs.SetInt("P1Score", p1Score);
        PlayerPrefs.SetInt("P2Score", p2Score);
        Run("load 4", "frames 1");
        Assert.Equal(text, Find("readout").guiText.text);
        Assert.Equal(colour, Preview<menu_score>("winnerBowl"));
    }
}
