/*
 * Plays the green level through host commands: StartGreen sets up the match in PlayerPrefs, Place
 * puts bowls straight into position with a chosen mode, and BowlCurrent presses the bowl button
 * and waits for the bowl to rest. The asserts read the static state on Keys4_android and
 * NextButtonClick, textures, cameras and PlayerPrefs. Positions assume the jack at x 1000, z 1030
 * and the mat at z 970, as the measure and next-bowl tests show.
 */
using UnityEngine;
using Xunit;

public class GreenTests : GameTest
{
    static GameObject Bowl(int number) => Find("bowl" + number);

    static void Place(int number, float x, float z, string mode)
    {
        Bowl(number).transform.position = new Vector3(x, 1.19f, z);
        // The bowlModeN fields are static, hence the null target; reflection picks the field for
        // the given bowl number.
        typeof(Keys4_android).GetField("bowlMode" + number).SetValue(null, mode);
    }

    /// <summary>
    /// The 600 frames after releasing give the bowl time to stop before the caller checks where it
    /// lies.
    /// </summary>
    void BowlCurrent() => Run("send bowlButton OnMouseDown", "frames 1", "send bowlButton OnMouseExit", "frames 600");

    [Fact]
    public void DraggingTheCrosshairAimsTheBowl()
    {
        StartGreen();
        Run("mouse 600 300", "send crosshair OnMouseDown", "mouse 900 300", "frames 1", "send crosshair OnMouseUp", "frames 1");
        var aim = Bowl(1).GetComponent<Bowls4_android>();
        Assert.Equal(120, Bowl(1).transform.eulerAngles.y, 2);
        Assert.Equal((-0.8f, -8300f), (aim.biasweight.transform.localPosition.z, aim.force));

        Run("send crosshair OnMouseDown", "mouse 450 300", "frames 1", "send crosshair OnMouseUp", "frames 1");
        Assert.Equal(75, Bowl(1).transform.eulerAngles.y, 2);
        Assert.Equal(0.8f, aim.biasweight.transform.localPosition.z);
    }

    [Fact]
    public void BowlingSendsTheBowlFromTheCrosshairHeightUntilItRests()
    {
        StartGreen();
        BowlCurrent();
        Assert.False(Find("crosshair").active);
        Assert.Equal("1", Keys4_android.bowlMode1);
        // The push is 167 / 600 of 8300 over one step: it rests 57.75 on from the mat.
        Assert.Equal(1027.75f, Bowl(1).transform.position.z, 1);
        Assert.True(Bowl(1).rigidbody.velocity.magnitude < 0.001f);

        Assert.Equal("normal", Find("bowlButton").guiTexture.texture.name);
        // Making bowl 8 current and moving it off the mat position at z 970 is enough for the bowl
        // button to show disabled after one frame.
        NextButtonClick.bowlNo = 8;
        Bowl(8).transform.position = new Vector3(1000, 1.19f, 990);
        Run("frames 1");
        Assert.Equal("disabled", Find("bowlButton").guiTexture.texture.name);
    }

    [Fact]
    public void NextBowlWaitsForTheBowlThenTakesTheMat()
    {
        StartGreen();
        Run("send nextButton OnMouseDown", "frames 1");
        Assert.Equal(1, NextButtonClick.bowlNo);

        BowlCurrent();
        Run("send nextButton OnMouseDown", "frames 2");
        Assert.Equal(2, NextButtonClick.bowlNo);
        Assert.Equal(new Vector3(1000, 1.19f, 970).ToString(), Bowl(2).transform.position.ToString());
        Assert.True(Find("crosshair").active);
        Assert.Equal(-100, Find("crosshair").guiTexture.pixelInset.x);
        // cam1 follows the new bowl to the mat, standing 10 units behind it at z 960.
        Assert.Equal((1000f, 960f), (Find("cam1").transform.position.x, Find("cam1").transform.position.z));

        NextButtonClick.bowlNo = 8;
        Bowl(8).transform.position = new Vector3(1000, 1.19f, 1000);
        Run("send nextButton OnMouseDown", "frames 1");
        Assert.Equal(8, NextButtonClick.bowlNo);
        Assert.Equal("disabled", Find("nextButton").guiTexture.texture.name);
    }

    [Fact]
    public void CameraButtonCyclesTheCamsAndHidesTheCrosshairAwayFromCam1()
    {
        StartGreen();
        // Joins the names of every enabled camera, so a result such as cam2 also shows that the
        // other two are off.
        string Enabled() => string.Concat(System.Array.FindAll(new[] { "cam1", "cam2", "cam3" }, c => Find(c).camera.enabled));
        Run("send cameraButton OnMouseDown");
        Assert.Equal(("cam2", false), (Enabled(), Find("crosshair").active));
        Run("send cameraButton OnMouseDown");
        Assert.Equal(("cam3", false), (Enabled(), Find("crosshair").active));
        Run("send cameraButton OnMouseDown");
        Assert.Equal(("cam1", true), (Enabled(), Find("crosshair").active));
    }

    [Fact]
    public void HelpShowsAfterOneClickAndHidesAfterTheNext()
    {
        StartGreen();
        Assert.False(Find("helpMenu").guiTexture.enabled);
        Run("send helpButton OnMouseDown", "frames 1");
        Assert.True(Find("helpMenu").guiTexture.enabled);
        Run("send helpButton OnMouseDown", "frames 1");
        Assert.False(Find("helpMenu").guiTexture.enabled);
    }

    [Fact]
    public void ShotCountNamesTheHolderAndTheirBowlsNearerThanTheOpponents()
    {
        StartGreen();
        // Distances to the jack: bowl 1 is 1, bowl 3 about 1.41, bowl 2 is 4 and bowl 5 is 10, so
        // the two nearest are odd, player one's bowls ahead of the nearest even one, giving
        // Player1Colour a count of 2.
        Place(1, 1000, 1029, "1");
        Place(3, 1001, 1031, "1");
        Place(2, 1000, 1026, "1");
        Place(5, 1000, 1020, "1");
        Run("frames 1");
        Assert.Equal(("Player1Colour", 2), (Keys4_android.countColour, Keys4_android.countNumber));
    }

    [Fact]
    public void FirstBowlTwoGivesTheOddBowlsToPlayerTwo()
    {
        StartGreen(firstBowl: 2);
        Assert.Equal(("blue", "green"), (Find("jack").GetComponent<Keys4_android>().bowlShape1.renderer.material.mainTexture.name,
            Find("jack").GetComponent<Keys4_android>().bowlShape2.renderer.material.mainTexture.name));
        // With FirstBowl 2 the odd bowl 1 belongs to player two, so its lone count goes to
        // Player2Colour.
        Place(1, 1000, 1029, "1");
        Run("frames 1");
        Assert.Equal(("Player2Colour", 1), (Keys4_android.countColour, Keys4_android.countNumber));
    }

    [Fact]
    public void ABowlPastTheDitchDropsOutUnlessItTouchedTheJack()
    {
        StartGreen();
        // Half a unit from the jack, bowl 3 counts as having touched it: mode 2 and the chalked
        // texture.
        Place(3, 1000, 1029.5f, "1");
        Run("frames 1");
        Assert.Equal("2", Keys4_android.bowlMode3);
        Assert.Equal("greenChalked", Find("jack").GetComponent<Keys4_android>().bowlShape3.renderer.material.mainTexture.name);

        // At z 1060, past the ditch, the bowl that touched the jack keeps mode 2 while bowl 1,
        // which never touched it, drops to mode 0.
        Bowl(3).transform.position = new Vector3(1000, 1.19f, 1060);
        Place(1, 1002, 1060, "1");
        Run("frames 1");
        Assert.Equal(("2", "0"), (Keys4_android.bowlMode3, Keys4_android.bowlMode1));
    }

    [Fact]
    public void ShotCountRunsToTheLastRankWhenTheNearestBowlsAreDead()
    {
        StartGreen();
        // Bowls 1, 3, 5 and 7 lie dead in the ditch, nearer the jack than the live even bowls.
        for (int odd = 1; odd <= 7; odd += 2) Place(odd, 1000 + odd * 0.3f, 1056, "1");
        // The even bowls lie from about 28.16 (bowl 8) to 30.07 (bowl 2) from the jack, the odd
        // ones 26.
        for (int even = 2; even <= 8; even += 2) Place(even, 1000 + even, 999 + even / 2, "1");
        Run("frames 2");
        Assert.Equal(("Player2Colour", 4), (Keys4_android.countColour, Keys4_android.countNumber));

        // A dead odd bowl ranked between the live even bowls does not end their count.
        Place(1, 1000, 1058.4f, "1");
        // Bowl 1 now lies about 28.4 from the jack, between bowl 8 at 28.16 and bowl 6 at 28.64,
        // yet the count still takes in all four even bowls.
        Run("frames 2");
        Assert.Equal(("Player2Colour", 4), (Keys4_android.countColour, Keys4_android.countNumber));
    }

    [Theory]
    [InlineData(1)]
    [InlineData(7)]
    [InlineData(8)]
    public void MeasureShowsOnTheJackSizedByThePointer(int level)
    {
        // Level 1 and desktop levels 7 and 8 share the measure; the pointer at 600, 300 is the
        // centre of the 1200 by 600 screen GameTest sets.
        Run("load " + level, "frames 1", "mouse 600 300", "key m", "frames 1");
        var ring = Find("kittymeasure").transform;
        Assert.Equal(0.2f, Find("kittymeasure").renderer.material.color.a);
        Assert.Equal((1000f, 1030f, 15f, 15f), (ring.position.x, ring.position.z, ring.localScale.x, ring.localScale.z));
        Run("key m", "frames 1");
        Assert.Equal(0f, Find("kittymeasure").renderer.material.color.a);
    }

    [Fact]
    public void ReadoutShowsTheEndAndScoresAtTheTopRight()
    {
        StartGreen();
        // Set after StartGreen; the readout shows the new values after one more frame.
        PlayerPrefs.SetInt("FrameNumber", 3);
        PlayerPrefs.SetInt("P1Score", 2);
        PlayerPrefs.SetInt("P2Score", 4);
        Run("frames 1");
        Assert.Equal("End 3\nP1 2\nP2 4", Find("readout").guiText.text);
        Assert.Equal((510f, 280f), (Find("readout").guiText.pixelOffset.x, Find("readout").guiText.pixelOffset.y));
    }

    [Fact]
    public void NextEndShowsOnceBowlEightRestsAndScoresTheEnd()
    {
        StartGreen(ends: 8);
        NextButtonClick.bowlNo = 8;
        Run("frames 2");
        // Bowl 8 is current but still on the mat, so the next-end button stays hidden until it has
        // been bowled and rests.
        Assert.False(Find("nextEnd").guiTexture.enabled);
        BowlCurrent();
        Assert.True(Find("nextEnd").guiTexture.enabled);

        Run("send nextEnd OnMouseDown", "frames 1");
        Assert.Equal((1, 1), (Application.loadedLevel, NextButtonClick.bowlNo));
        // Only bowl 8, an even and so player two's bowl, was played, so the end gives P2 one shot
        // and the frame number moves on to 2.
        Assert.Equal((0, 1, 2, 2), (PlayerPrefs.GetInt("P1Score"), PlayerPrefs.GetInt("P2Score"), PlayerPrefs.GetInt("FirstBowl"), PlayerPrefs.GetInt("FrameNumber")));
    }

    [Fact]
    public void NextEndAfterTheLastEndLoadsTheResult()
    {
        StartGreen(ends: 1);
        Place(1, 1000, 1029, "1");
        // bowlsEnd is set by hand so the end closes without all eight bowls played; with only bowl
        // 1 on the green, P1 scores 1.
        Find("nextEnd").GetComponent<NextFrameClicked>().bowlsEnd = true;
        Run("frames 1", "send nextEnd OnMouseDown", "frames 1");
        Assert.Equal(4, Application.loadedLevel);
        Assert.Equal((1, 1), (PlayerPrefs.GetInt("P1Score"), PlayerPrefs.GetInt("FirstBowl")));
    }

    [Fact]
    public void RestartAndKeysLeaveTheGreen()
    {
        StartGreen();
        NextButtonClick.bowlNo = 3;
        Run("send restartButton OnMouseDown", "frames 1");
        Assert.Equal((0, 1), (Application.loadedLevel, NextButtonClick.bowlNo));

        // Each case starts the green again, since the previous one left it for the menu.
        StartGreen();
        NextButtonClick.bowlNo = 3;
        Run("key r", "frames 1");
        Assert.Equal((0, 1), (Application.loadedLevel, NextButtonClick.bowlNo));

        StartGreen();
        Run("key escape", "frames 1");
        Assert.True(Application.quitting);
    }
}
