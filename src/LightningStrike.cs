/*
 * Fires lightning in bursts around the player object. Update counts down two timers: when the
 * strike timer runs out, CreateNewLighting moves this object, replays the light and lightning
 * animations, and whitens the skybox tint. The skybox timer sets the tint back to grey 0.1 seconds
 * later.
 */
using System;
using UnityEngine;

[Serializable]
public partial class LightningStrike : MonoBehaviour
{
    public GameObject playerObj, mainLight;
    public float minX, maxX, minY, maxY, minZ, maxZ, nextStrikeTimer, skyboxLightTimer;
    /// <summary>
    /// Strikes left in the current burst; at 10, each burst has ten flashes.
    /// </summary>
    public int flashTime;
    public LightningStrike() { flashTime = 10; }
    public virtual void Start() { nextStrikeTimer = 2; }
    public virtual void Update()
    {
        // The strike timer only counts while positive, and CreateNewLighting always sets it
        // positive again, so strikes never stop.
        if (nextStrikeTimer > 0)
        {
            nextStrikeTimer -= Time.deltaTime;
            if (nextStrikeTimer <= 0) CreateNewLighting();
        }
        if (skyboxLightTimer > 0)
        {
            skyboxLightTimer -= Time.deltaTime;
            if (skyboxLightTimer <= 0)
            {
                skyboxLightTimer = 0;
                RenderSettings.skybox.SetColor("_Tint", new Color(0.5f, 0.5f, 0.5f));
            }
        }
    }
    public virtual void CreateNewLighting()
    {
        transform.rotation = playerObj.transform.rotation;
        // The offset is in the player's own frame: minZ..maxZ ahead, minX..maxX to the side,
        // minY..maxY up in world space.
        transform.position = playerObj.transform.position + new Vector3(0, UnityEngine.Random.Range(minY, maxY), 0) + playerObj.transform.forward * UnityEngine.Random.Range(minZ, maxZ) + playerObj.transform.right * UnityEngine.Random.Range(minX, maxX);
        mainLight.GetComponent<Animation>().Rewind("light_intensity");
        mainLight.GetComponent<Animation>().Play("light_intensity");
        GetComponent<Animation>().Rewind("lighting");
        GetComponent<Animation>().Play("lighting");
        skyboxLightTimer = 0.1F;
        RenderSettings.skybox.SetColor("_Tint", new Color(1, 1, 1));
        flashTime--;
        // The last flash in a burst starts a 10.4 second pause and refills the counter to ten.
        if (flashTime > 0) nextStrikeTimer = UnityEngine.Random.Range(0.1F, 0.3F);
        else
        {
            nextStrikeTimer = 10.4F;
            flashTime = 10;
        }
    }
    public virtual void Main() { }
}
