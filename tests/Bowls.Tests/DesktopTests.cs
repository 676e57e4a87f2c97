/*
 * Plays each desktop level, 5 to 8, from one pointer position: aim, bowl with space, take the next
 * bowl with n, then switch cameras with the number keys, checking angles, speeds, camera placement
 * and printed output.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class DesktopTests : GameTest
{
    /// <summary>
    /// Space-joined names of the bowls moving faster than 0.01, so one assert shows that bowl1
    /// alone is rolling.
    /// </summary>
    static string Moving() => string.Join(" ", Engine.Objects.Where(o => o.name.StartsWith("bowl") && o.rigidbody.velocity.magnitude > 0.01f).Select(o => o.name));

    static string Cams() => string.Join(" ", new[] { "cam1", "cam2" }.Where(c => Find(c).camera.enabled));

    [Theory]
    [InlineData(5)]
    [InlineData(6)]
    [InlineData(7)]
    [InlineData(8)]
    public void PointerAimsSpaceBowlsOneBowlAndKeysSwitchTheCams(int level)
    {
        var console = Console.Out;
        var printed = new StringWriter();
        // The original writer is restored in finally, so a failing assert cannot leave Console
        // writing into this StringWriter.
        Console.SetOut(printed);
        try
        {
            Run("load " + level, "mouse 900 450", "frames 2");
            Assert.Equal(105, Find("bowl1").transform.eulerAngles.y, 2);
            Run("key space", "frames 2");
            Assert.Equal("bowl1", Moving());

            Run("frames 600", "key n", "frames 2", "key space", "frames 2");
            Assert.Equal("bowl2", Moving());
            Assert.True(Find("bowl1").transform.position.z > 1000);
            if (level == 6 || level == 7) Assert.Contains("forehand", printed.ToString());
        }
        finally
        {
            Console.SetOut(console);
        }
        Run("frames 600");
        if (level == 8) Assert.InRange(Math.Abs(Find("bowl2").GetComponent<Bowls4>().biasweight.transform.localPosition.z), 0, 0.1f);

        Assert.Equal("cam1", Cams());
        Run("key 2", "frames 1");
        Assert.Equal("cam2", Cams());
        Run("key 1", "frames 1");
        Assert.Equal("cam1", Cams());

        var cam1 = Find("cam1").transform;
        Vector3 toJack = (Find("jack").transform.position - cam1.position).normalized;
        // The dot product of two unit vectors is the cosine of their angle, so above 0.999 cam1
        // points within about 2.6 degrees of the jack.
        Assert.True(toJack.x * cam1.forward.x + toJack.y * cam1.forward.y + toJack.z * cam1.forward.z > 0.999f);
        Vector3 behind = Find("bowl1").transform.position - Find("cam2").transform.position;
        // Only the horizontal gap counts: cam2 must sit 10 units from bowl1 on the ground plane,
        // whatever its height.
        Assert.Equal(10, new Vector3(behind.x, 0, behind.z).magnitude, 2);
    }
}
