/*
 * Scene tests driven through Play.Run commands: drags and scrolls on the camera, waves lifting the
 * floater with the boat and follower tied to it, the player walking through a sound zone, and the
 * height lookups of WaterVolumeTransforms and WaterVolumeHelper. Run returns a log of what
 * happened, which the zone test searches for sound lines.
 */
using Bradador.VFX.StylisedWater;
using UnityEngine;
using Xunit;

/// <summary>Camera input, water and floaters, the example player and zone.</summary>
public class SceneTests : Play
{
    /// <summary>
    /// Reads a scene object's world position by name; a missing name throws, since Find then gives
    /// null.
    /// </summary>
    static Vector3 At(string name) => GameObject.Find(name).transform.position;

    [Fact]
    public void DragOrbitsTheCameraWithPitchKeptIn1To90AndScrollIsHandedOn()
    {
        float scrolled = 0;
        InputHandler.Instance.Scroll += d => scrolled = d;
        // A drag of 10 by 5 is asserted to land at yaw 5 and pitch 47.5; the later drags of plus
        // and minus 1000 show the pitch stopping at 90 and at 1.
        Run("drag 10 5");
        var camera = CameraHandler.Instance;
        Assert.Equal(5, camera.curXAngle, 3);
        Assert.Equal(47.5f, camera.curYAngle, 3);
        Run("drag 0 1000");
        Assert.Equal(90, camera.curYAngle);
        // At pitch 90 the dolly offset lies in the x-y plane at a length of 12.
        var offset = camera.trackCamera.GetCinemachineComponent<Cinemachine.CinemachineTrackedDolly>().m_PathOffset;
        Assert.Equal(0, offset.z, 3);
        Assert.Equal(12, (float)System.Math.Sqrt(offset.x * offset.x + offset.y * offset.y), 3);
        Run("drag 0 -1000");
        Assert.Equal(1, camera.curYAngle);
        // The scroll is both kept in ScrollDelta and passed to Scroll subscribers, such as the
        // lambda above.
        Run("scroll 2");
        Assert.Equal(2, InputHandler.Instance.ScrollDelta);
        Assert.Equal(2, scrolled);
    }

    [Fact]
    public void FloaterRidesTheWavesBoatBobsAroundItAndFollowerKeepsItsGap()
    {
        // The gap is taken before any wait, so each check shows the follower holding its starting
        // height difference while the waves move.
        float gap = At("Follower").y - At("Boat").y;
        for (int i = 0; i < 3; i++)
        {
            Run("wait 7");
            Assert.Equal(WaterVolumeHelper.Instance.GetHeight(At("Floater")).Value, At("Floater").y, 4);
            Assert.InRange(At("Boat").y - At("Floater").y, 3 - 1.01f, 3 + 1.01f);
            Assert.Equal(gap, At("Follower").y - At("Boat").y, 4);
        }
    }

    [Fact]
    public void PlayerWalksWithFootstepsIntoAndOutOfTheZone()
    {
        // Walking forward reaches z 4 inside the zone, logging footsteps and the enter sound;
        // walking back to 0 logs the leave sound, and an idle wait logs nothing at all.
        string log = Run("key W 60");
        Assert.Equal(4, At("Player").z, 1);
        Assert.Contains("[sound] Footsteps", log);
        Assert.Contains("[sound] EnterSound", log);
        Assert.DoesNotContain("LeaveSound", log);
        log = Run("key S 60");
        Assert.Equal(0, At("Player").z, 1);
        Assert.Contains("[sound] LeaveSound", log);
        Assert.Empty(Run("wait 30").Trim());
    }

    /// <summary>
    /// Builds a volume with one child box, its scale set before parenting and its local position
    /// after; Rebuild then turns the box into tiles of the given size.
    /// </summary>
    static WaterVolumeTransforms Volume(Vector3 boxPosition, Vector3 boxScale, float tileSize)
    {
        var volume = new GameObject("Volume").AddComponent<WaterVolumeTransforms>();
        volume.TileSize = tileSize;
        var box = new GameObject("Box").transform;
        box.localScale = boxScale;
        box.parent = volume.transform;
        box.localPosition = boxPosition;
        volume.Rebuild();
        return volume;
    }

    [Fact]
    public void TilesComeFromEachBoxPositionAndScaleRoundedToTiles()
    {
        // A box at x 2 with width 3 over tiles of 1: x 3.5 is covered while 0.5 and 4.5 are not,
        // and the height is the volume's y plus half the box height of 2, whatever the query's y.
        var volume = Volume(new Vector3(2, 0, 2), new Vector3(3, 2, 3), 1);
        Assert.Equal(volume.transform.position.y + 1, volume.GetHeight(new Vector3(2.5f, 9, 2.5f)));
        Assert.Equal(1, volume.GetHeight(new Vector3(3.5f, 0, 3.5f)));
        Assert.Null(volume.GetHeight(new Vector3(0.5f, 0, 0.5f)));
        Assert.Null(volume.GetHeight(new Vector3(4.5f, 0, 2.5f)));

        // With tiles of 2, a box at y 4 and size 5 reports 6 rather than 6.5, and x 3 falls
        // outside its half width of 2.5, so extents land on whole tiles.
        var halves = Volume(new Vector3(0, 4, 0), new Vector3(5, 5, 5), 2);
        Assert.Equal(6, halves.GetHeight(new Vector3(1, 0, 1)));
        Assert.Null(halves.GetHeight(new Vector3(3, 0, 1)));
    }

    [Fact]
    public void HelperHeightIsZeroWithoutVolumeWavesOverWaterAndNullOutside()
    {
        // A helper with no volume reports 0; the expected wave is rebuilt from Time.time and the
        // material's _WaveScale so the check holds on any frame, and a point far outside the water
        // gives null.
        var helper = new GameObject("Helper").AddComponent<WaterVolumeHelper>();
        Assert.Equal(0, helper.GetHeight(Vector3.one));
        helper.WaterVolume = GameObject.Find("Water").GetComponent<WaterVolumeBase>();
        var material = helper.WaterVolume.GetComponent<MeshRenderer>().sharedMaterial;
        float wave = (Mathf.Sin(5 * 0.5f + Time.time) + Mathf.Cos(5 * 0.5f + Time.time)) * material.GetFloat("_WaveScale");
        Assert.Equal(2 + wave, helper.GetHeight(new Vector3(5, 0, 5)).Value, 4);
        Assert.Null(helper.GetHeight(new Vector3(-50, 0, 5)));
    }
}
