/*
 * Drives the strike through one burst with fixed ranges and chosen deltas, then checks that rain
 * follows the player's x and z and skips a rain object left unset.
 */
using UnityEngine;
using Xunit;

public class StormTests
{
    [Fact]
    public void LightningFlashesInBurstsAroundThePlayer()
    {
        // Skybox and Time are static, so the test sets them itself.
        RenderSettings.skybox = new();
        var strike = new GameObject().AddComponent<LightningStrike>();
        strike.gameObject.AddComponent<Animation>();
        strike.mainLight = new();
        strike.mainLight.AddComponent<Animation>();
        strike.playerObj = new();
        var player = strike.playerObj.transform;
        player.position = new(10, 0, 5);
        player.rotation = new(0, 1, 0, 0);
        player.right = new(0, 0, -1);
        // With min equal to max, the stub's Range gives exactly that value, as max - min is zero.
        strike.minX = strike.maxX = 20;
        strike.minY = strike.maxY = 30;
        strike.minZ = strike.maxZ = 100;
        strike.Start();
        Time.deltaTime = 1.95f;
        strike.Update();
        Assert.Equal(10, strike.flashTime);
        Time.deltaTime = 0.05f;
        strike.Update();
        // (10, 0, 5) plus right (0, 0, -1) times 20, forward (0, 0, 1) times 100 and 30 upward is
        // (10, 30, 85).
        Assert.Equal(new(10, 30, 85), strike.transform.position);
        Assert.Equal(player.rotation, strike.transform.rotation);
        Assert.True(strike.GetComponent<Animation>().IsPlaying("lighting"));
        Assert.True(strike.mainLight.GetComponent<Animation>().IsPlaying("light_intensity"));
        Assert.Equal(new(1, 1, 1), RenderSettings.skybox.GetColor("_Tint"));
        strike.Update();
        Assert.Equal(new(0.5f, 0.5f, 0.5f), RenderSettings.skybox.GetColor("_Tint"));
        Time.deltaTime = 0.3f;
        // Eight updates, one per flash numbered 2 to 9.
        for (var flash = 2; flash < 10; flash++) strike.Update();
        Assert.InRange(strike.nextStrikeTimer, 0.1f, 0.3f);
        strike.Update();
        Assert.Equal(10.4f, strike.nextStrikeTimer);
        Assert.Equal(10, strike.flashTime);
    }

    [Fact]
    public void RainTakesXAndZAndSkipsAnUnsetRain()
    {
        var player = new GameObject();
        player.transform.position = new(3, 1, 4);
        var follow = player.AddComponent<UpdateRainPosition>();
        follow.rainCloseObj = new();
        // rainObj is still null, so this update must pass it over.
        follow.Update();
        Assert.Equal(new(3, 0, 4), follow.rainCloseObj.transform.position);
        follow.rainObj = new();
        follow.Update();
        Assert.Equal(new(3, 0, 4), follow.rainObj.transform.position);
    }
}
