/*
 * Opens the menu scene through the GameTest host and checks that spinner objects turn by expected
 * angles over half a second, then that BikeCam and hollowmove register static instances after a
 * frame and the camera index cycles.
 */
using UnityEngine;
using Xunit;

public class ShowcaseTests : GameTest
{
    [Fact]
    public void Spinners_TurnTheirObjectsAtTheirRates()
    {
        Host.OpenMenu();
        Vector3 bike = Find("rotBike").transform.localEulerAngles;
        Vector3 showCase = Find("moveShowCase").transform.localEulerAngles;
        Vector3 wheel = Find("ZAxisSpinner").transform.localEulerAngles;
        // Half a second at the implied rates of 39, 20 and 600 degrees per second, each turning in
        // the negative direction.
        Host.Wait(0.5f);
        Assert.Equal(bike.y - 19.5f, Find("rotBike").transform.localEulerAngles.y, 2);
        Assert.Equal(showCase.y - 10f, Find("moveShowCase").transform.localEulerAngles.y, 2);
        Assert.Equal(wheel.z - 300f, Find("ZAxisSpinner").transform.localEulerAngles.z, 2);
    }

    [Fact]
    public void BikeCamAndHollowmove_RegisterOnStart_CameraCycles()
    {
        BikeCam cam = new GameObject("BikeCam").AddComponent<BikeCam>();
        hollowmove hollow = new GameObject("hollowmove").AddComponent<hollowmove>();
        // One step lets both new components start and set their static references.
        Host.Step();
        Assert.Same(cam, BikeCam.bikeCam);
        Assert.Same(hollow, hollowmove.Instance);
        cam.ChangeCamera();
        cam.ChangeCamera();
        Assert.Equal(2, cam.index);
        // The third call wraps the index from 2 back to 0, so it cycles over three values.
        cam.ChangeCamera();
        Assert.Equal(0, cam.index);
    }
}
