/*
 * Checks the static helpers: per-axis setters and adders on Transform, Rigidbody velocity and Text
 * colour, angle and distance maths that drop Z, a coroutine delay, and the epoch-seconds and
 * timing helpers. Each test calls the helpers directly, and only the delay test needs the engine
 * to advance time.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HelperTests : SceneTest
{
    [Fact]
    public void DateSettingChangesOnlyItsOneComponentLocallyOrInTheWorld()
    {
        var parent = new GameObject("Parent").transform;
        parent.position = new Vector3(10, 20, 30);
        parent.eulerAngles = new Vector3(0, 90, 0);
        var child = new GameObject("Child").transform;
        child.SetParent(parent);
        child.localPosition = new Vector3(1, 2, 3);
        child.SetLocalPositionX(5);
        child.AddLocalPositionY(2);
        // SetPositionZ works in world space, so the world Z becomes 0 while the local Z moves to
        // keep that point.
        child.SetPositionZ(0);
        Assert.Equal(new Vector3(5, 4, -30), child.localPosition);
        Assert.Equal(new Vector3(15, 24, 0), child.position);
        child.SetLocalEulerAnglesZ(-90);
        child.SetEulerAnglesY(100);
        // A local Z of -90 reads back as 270, and a world Y of 100 under the parent's 90 degree
        // turn leaves a local Y of 10.
        Assert.Equal(new Vector3(0, 10, 270), child.localEulerAngles);
        child.SetLocalScaleY(2);
        Assert.Equal(new Vector3(1, 2, 1), child.localScale);

        var body = child.gameObject.AddComponent<Rigidbody>();
        body.velocity = new Vector3(1, 1, 1);
        body.SetVelocityX(3);
        body.AddVelocityZ(2);
        Assert.Equal(new Vector3(3, 1, 3), body.velocity);

        var text = child.gameObject.AddComponent<Text>();
        text.color = new Color(1, 0.5f, 0, 1);
        text.SetTextA(0.25f);
        Assert.Equal(new Color(1, 0.5f, 0, 0.25f), text.color);
    }

    [Fact]
    public void AnglesAboveAndBelowTheXAxisAndDistanceIgnoringZ()
    {
        // The third argument is decimal precision; the Z of 5 is ignored, so (-1, 1) gives 135
        // degrees.
        Assert.Equal(135, MyFunction.Angle180(new Vector3(-1, 1, 5)), 3);
        Assert.Equal(-90, MyFunction.Angle180(new Vector3(0, -1, 0)), 3);
        Assert.Equal(45, MyFunction.Angle360(new Vector3(1, 1, 0)), 3);
        // Angle360 maps the same -90 to 270.
        Assert.Equal(270, MyFunction.Angle360(new Vector3(0, -1, 0)), 3);
        // Only X and Y count: a 3 by 4 gap gives 5 despite the 5 in Z.
        Assert.Equal(5, MyFunction.Distance(new Vector3(0, 0, 5), new Vector3(3, 4, 0)), 3);
    }

    [Fact]
    public void DelayDoRunsItsActionAfterTheDelay()
    {
        bool done = false;
        // The SoundManager only hosts the coroutine; 0.45 s is before the 0.5 s delay and 0.55 s
        // after it.
        new GameObject("Runner").AddComponent<SoundManager>().StartCoroutine(MyFunction.DelayDo(() => done = true, 0.5f));
        Engine.Run(0.45f);
        Assert.False(done);
        Engine.Run(0.1f);
        Assert.True(done);
    }

    [Fact]
    public void TimeHelpersCountSecondsAndLogMilliseconds()
    {
        // The epoch is passed through ToLocalTime, so adding 100 seconds must read back as exactly
        // 100.
        Assert.Equal(100, MyFunction.ConvertDateTimeInt(new DateTime(1970, 1, 1).ToLocalTime().AddSeconds(100)));
        var output = new StringWriter();
        Console.SetOut(output);
        MyFunction.PrintActionTime(() => System.Threading.Thread.Sleep(20));
        // The printed value is elapsed milliseconds; the 20 ms sleep sets the floor and the upper
        // bound is loose.
        Assert.InRange(double.Parse(output.ToString()), 20, 5000);
    }
}
