/*
 * Drives a lightning strike and a rain follower through 800 frames of 0.02 s outside the engine,
 * moving their player first in each frame, and prints a line whenever the strike's wait timer
 * rises, read here as a new strike.
 */
using UnityEngine;

RenderSettings.skybox = new();
var player = new GameObject();
var strike = new GameObject().AddComponent<LightningStrike>();
strike.gameObject.AddComponent<Animation>();
strike.playerObj = player;
strike.mainLight = new();
strike.mainLight.AddComponent<Animation>();
strike.minX = -50;
strike.maxX = 50;
strike.minY = 30;
strike.maxY = 40;
strike.minZ = 50;
strike.maxZ = 100;
var rain = player.AddComponent<UpdateRainPosition>();
rain.rainObj = new();
rain.rainObj.transform.position = new(0, 20, 0);
strike.Start();
rain.Start();
Time.deltaTime = 0.02f;
for (var frame = 1; frame <= 800; frame++)
{
    // After 800 steps the player stands near (80, 0, 40).
    player.transform.position += new Vector3(0.1f, 0, 0.05f);
    var wait = strike.nextStrikeTimer;
    strike.Update();
    rain.Update();
    if (strike.nextStrikeTimer > wait) Console.WriteLine($"{frame * Time.deltaTime:F2} s: {strike.transform.position}, {RenderSettings.skybox.GetColor("_Tint")}, next in {strike.nextStrikeTimer:F2} s");
}
Console.WriteLine($"player: {player.transform.position}, rain: {rain.rainObj.transform.position}");
