/*
 * Starts a scene with Player.Start, drives it with command strings through Do, and checks
 * transforms, physics flags, material floats, GUI labels and the loaded scene. Counts after a key
 * name are repeated steps, so every expected value is a per-step rate times the count, with some
 * values stopping at a limit. The Plane checks begin each case with "load level1", so the plane is
 * back at its start and no earlier pitch or turn carries over.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The flight controllers and the lighting demo's scripts, driven by held keys.
/// </summary>
public class FlightTests : GameTest
{
    [Fact]
    public void FlightMoveTakesOffPitchesAndTurnsOnItsKeys()
    {
        Player.Start("level1");
        Transform plane = Get("Plane").transform;
        Do("key Space 11");
        // Eleven Space steps put the plane at z 2, and the label goes from takeoff10 to takeoff0
        // after a short wait.
        Assert.Equal(2, plane.position.z, 3);
        Assert.Equal(new[] { "takeoff10" }, GUI.labels);
        Do("wait 0.02");
        Assert.Equal(new[] { "takeoff0" }, GUI.labels);

        Do("load level1", "key UpArrow 10");
        plane = Get("Plane").transform;
        // Ten UpArrow steps give 358 degrees, which is -2, so pitch moves 0.2 degrees a step.
        Assert.Equal(358, plane.localEulerAngles.x, 2);
        Do("key UpArrow 400");
        // A rotation x near -0.5 is half an angle of -30 degrees, a pitch of about -60 if the
        // plane turns only about x. 410 steps at 0.2 would reach 82 degrees, so pitch stops near
        // 60.
        Assert.InRange(plane.rotation.x, -0.502f, -0.5f);

        Do("load level1", "key DownArrow 10");
        plane = Get("Plane").transform;
        Assert.Equal(2, plane.localEulerAngles.x, 2);
        Do("key DownArrow 400");
        Assert.InRange(plane.rotation.x, 0.5f, 0.502f);

        Do("load level1", "key RightArrow");
        Vector3 turn = Get("Plane").transform.localEulerAngles;
        // One RightArrow step yaws 1.5 degrees and rolls 0.7; LeftArrow below gives 360 minus
        // each.
        Assert.Equal(1.5, turn.y, 3);
        Assert.Equal(0.7, turn.z, 3);

        Do("load level1", "key LeftArrow");
        turn = Get("Plane").transform.localEulerAngles;
        Assert.Equal(358.5, turn.y, 3);
        Assert.Equal(359.3, turn.z, 3);
    }

    [Fact]
    public void OldFlightDrivesOnTheRunwayThenFliesNoseUpAndYaws()
    {
        Player.Start("FlightMove_old");
        FlightMove_old flight = Get("Plane").GetComponent<FlightMove_old>();
        // 299 UpArrow steps keep the plane on the runway with 1500 motor torque on each of the
        // three checked wheels. Three more steps take off and turn gravity off.
        Do("key UpArrow 299");
        Assert.False(flight.isFlightTakeOff);
        foreach (string wheel in new[] { "wheelFL", "wheelRL", "wheelRR" })
        {
            Assert.Equal(1500, Get(wheel).GetComponent<WheelCollider>().motorTorque);
        }
        Assert.True(flight.rigidbody.useGravity);

        Do("key UpArrow 3");
        Assert.True(flight.isFlightTakeOff);
        Assert.False(flight.rigidbody.useGravity);

        float yaw = flight.transform.localEulerAngles.y;
        Do("key RightArrow 10");
        // Ten steps add 9 degrees, 0.9 degrees of yaw a step.
        Assert.Equal(yaw + 9, flight.transform.localEulerAngles.y, 2);

        Do("key UpArrow 300");
        // An x between 309.7 and 310 is about -50 degrees of nose-up pitch.
        Assert.InRange(flight.transform.localEulerAngles.x, 309.7f, 310f);
        Assert.True(flight.rigidbody.velocity.z > 0);
        Assert.Equal(flight.transform.position.y.ToString(), GUI.labels[0]);
        Assert.Equal("CurrentSpeed0", GUI.labels[1]);
    }

    [Fact]
    public void LightingKeysSetTheDiffuseAndSpecularModes()
    {
        Player.Start("EVREREL");
        Material material = Get("Lit").renderer.material;
        Do("key X");
        Assert.Equal(2, material.GetFloat("g_diffuseMethod"));
        Do("key Z");
        Assert.Equal(0, material.GetFloat("g_diffuseMethod"));
        Do("key C");
        Assert.Equal(3, material.GetFloat("g_specularMethod"));
        Do("key V");
        Assert.Equal(4, material.GetFloat("g_specularMethod"));
        Do("key B");
        Assert.Equal(5, material.GetFloat("g_specularMethod"));
    }

    [Fact]
    public void ShadowKeysChangeOpacityWithinZeroToOneAndMoveTheLight()
    {
        Player.Start("EVREREL");
        Material material = Get("Shadow").renderer.material;
        Do("key M 50");
        // Opacity moves 0.01 a step and stops at 1 and at 0, so 150 M steps still read 1.
        Assert.Equal(0.5, material.GetFloat("_Opacity"), 3);
        Do("key M 100");
        Assert.Equal(1, material.GetFloat("_Opacity"), 3);
        Do("key N 50");
        Assert.Equal(0.5, material.GetFloat("_Opacity"), 3);
        Do("key N 100");
        Assert.Equal(0, material.GetFloat("_Opacity"), 3);

        Transform light = Get("_movableLight").transform;
        float x = light.position.x;
        Do("key V 50");
        // V moves the light -0.16 in x a step (50 give -8), and 25 B steps give +4 back.
        Assert.Equal(x - 8, light.position.x, 3);
        Do("key B 25");
        Assert.Equal(x - 4, light.position.x, 3);
    }

    [Fact]
    public void NumberKeysLoadTheFirstFiveScenesByBuildIndex()
    {
        string[] scenes = { "MenuPage", "BribeviaLoading", "EVREREL", "FlightMove_old", "GameWinPage" };
        Player.Start("EVREREL");
        for (int key = 1; key <= 5; key++)
        {
            // Each number key leaves the scene, so EVREREL is loaded again before the next key.
            // LastScene reads the last "scene " line printed.
            Do("load EVREREL", "key Alpha" + key);
            Assert.Equal(scenes[key - 1], LastScene());
        }
    }

    [Fact]
    public void ArrowsMoveTheObjectAlongItsSides()
    {
        Player.Start("EVREREL");
        Transform mover = Get("Mover").transform;
        Vector3 start = mover.position;
        Do("key RightArrow 50", "key UpArrow 50");
        // Both axes move 0.1 a step, and the opposite arrows take half of it back.
        Assert.Equal(start.x + 5, mover.position.x, 3);
        Assert.Equal(start.y + 5, mover.position.y, 3);
        Do("key LeftArrow 25", "key DownArrow 25");
        Assert.Equal(start.x + 2.5, mover.position.x, 3);
        Assert.Equal(start.y + 2.5, mover.position.y, 3);
    }

    [Fact]
    public void PlaneKeysTurnItAboutItsRightAndForwardAxes()
    {
        Player.Start("EVREREL");
        Transform rotator = Get("Rotator").transform;
        Do("key J 25");
        Assert.Equal(45, rotator.localEulerAngles.x, 2);
        Do("key L 25", "key I 25");
        Assert.Equal(0, rotator.localEulerAngles.x, 2);
        Assert.Equal(45, rotator.localEulerAngles.z, 2);
        Do("key K 50");
        Assert.Equal(315, rotator.localEulerAngles.z, 2);
    }
}
