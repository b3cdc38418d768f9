/*
 * Runs the loaded scene's behaviours through Engine frames and checks them from outside: gold
 * labels bound to GameManager, the sound manager's re-lookup, the following camera, the spinning
 * gem, a particle's lifetime and the link buttons. SceneTest resets the state before each test.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneObjectTests : SceneTest
{
    [Fact]
    public void LabelFollowsOnlyItsOwnTypeAndNotWhileDisabled()
    {
        var gold = Canvas("StartGame/Gold").GetComponent<Text>();
        GameManager.Gold = 7;
        Assert.Equal("7", gold.text);
        Assert.Equal("0", Canvas("StartGame/ScoreRecord").GetComponent<Text>().text);
        // While its object is inactive the label ignores changes, then catches up to 9 when
        // enabled again.
        gold.gameObject.SetActive(false);
        GameManager.Gold = 9;
        Assert.Equal("7", gold.text);
        gold.gameObject.SetActive(true);
        Assert.Equal("9", gold.text);
    }

    [Fact]
    public void SoundManagerIsFoundAgainAfterItWasDestroyed()
    {
        UnityEngine.Object.Destroy(GameManager.Instance.soundManager);
        // Destroy takes effect at the end of a frame, hence the one-frame run before the null
        // check.
        Engine.Run(1 / 60f);
        Assert.True(GameManager.Instance.soundManager == null);
        var second = new GameObject("Sound").AddComponent<SoundManager>();
        Assert.Same(second, GameManager.Instance.soundManager);
    }

    [Fact]
    public void CameraFollowsTheSphereInXAndZButKeepsItsHeight()
    {
        GameObject.Find("Sphere").transform.position = new Vector3(3, 2, 4);
        Engine.Run(1 / 60f);
        // The camera keeps a height of 5 and sits 10 behind the sphere in Z, so (3, 2, 4) gives
        // (3, 5, -6).
        Assert.Equal(new Vector3(3, 5, -6), GameObject.Find("Main Camera").transform.position);
    }

    [Fact]
    public void GemBobsWithinATenthAndTurnsADegreeAFrame()
    {
        var gem = GameObject.Find("Gem").transform;
        for (int i = 0; i < 120; i++)
        {
            float y = gem.localEulerAngles.y;
            Engine.Run(1 / 60f);
            Assert.InRange(gem.position.y, 0.8999f, 1.1001f);
            // Each frame adds one degree, wrapping past 360.
            Assert.Equal((y + 1) % 360, gem.localEulerAngles.y, 3);
        }
    }

    [Fact]
    public void ParticleIsGoneOneSecondAfterItSpawns()
    {
        var particle = GameObject.Find("Particle");
        Engine.Run(0.7f);
        Assert.False(particle == null);
        Engine.Run(0.1f);
        // The particle is still present at 0.7 s and destroyed by 0.8 s.
        Assert.True(particle == null);
    }

    [Fact]
    public void LinkButtonsOpenTheirAddresses()
    {
        var output = new StringWriter();
        // Opening a link writes its address to the console, which is captured here.
        Console.SetOut(output);
        Tap("StartGame/Facebook");
        Tap("StartGame/Rate");
        Assert.Contains("https://www.facebook.com/n/?elledormedia", output.ToString());
        Assert.Contains("https://play.google.com/store/apps/details?id=com.elleDor.woodChopper", output.ToString());
    }
}
