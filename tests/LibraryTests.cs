/*
 * Builds the library classes directly and calls them, with no scene loaded. Probe subclasses
 * override the callbacks and count or record them, so the tests can see which calls reach a
 * subclass.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Classes that other code creates and calls.
/// </summary>
public class LibraryTests : GameTest
{
    [Fact]
    public void TransitionForwardWalksTheSequenceToTheFrameOfTheFractionAndBack()
    {
        AnimationTransition transition = new AnimationTransition();
        AnimationSequence sequence = transition.g_commonWallAniSeq;
        for (int i = 0; i < 10; i++)
        {
            sequence.AddAnimationFrame(new GameObject("frame" + i));
        }
        GameObject wall = new GameObject("wall");

        // 2.0 s over 10 frames is 0.2 s a frame: 0.5 s of calls reaches frame 2, and 0.5 aims at 4.
        for (int i = 0; i < 25; i++) { transition.TransitionForward(wall, 0.5, 2.0); }
        Assert.Equal(2, sequence.GetCurrAnimationIndex());
        for (int i = 0; i < 100; i++) { transition.TransitionForward(wall, 0.5, 2.0); }
        Assert.Equal(4, sequence.GetCurrAnimationIndex());

        // A fraction of 0.0 walks the sequence back one frame at a time, through frame 2 and down
        // to 0.
        for (int i = 0; i < 25; i++) { transition.TransitionForward(wall, 0.0, 2.0); }
        Assert.Equal(2, sequence.GetCurrAnimationIndex());
        for (int i = 0; i < 100; i++) { transition.TransitionForward(wall, 0.0, 2.0); }
        Assert.Equal(0, sequence.GetCurrAnimationIndex());
    }

    class SpeedProbe : NcEffectBehaviour
    {
        /// <summary>
        /// Records each rate passed to the override, in call order.
        /// </summary>
        public List<float> rates = new List<float>();

        public override void OnUpdateEffectSpeed(float fSpeedRate, bool bRuntime)
        {
            rates.Add(fSpeedRate);
        }
    }

    [Fact]
    public void DetachedObjectGetsOnlyRuntimeSpeedChanges()
    {
        GameObject effect = new GameObject("effect"), detached = new GameObject("detached");
        SpeedProbe probe = detached.AddComponent<SpeedProbe>();

        NcDetachObject.Create(effect, detached);
        NcDetachObject link = effect.GetComponent<NcDetachObject>();
        Assert.Same(detached, link.m_LinkGameObject);

        // A speed change with bRuntime false is not passed to the linked object; the same change
        // with true arrives once.
        link.OnUpdateEffectSpeed(2f, false);
        Assert.Empty(probe.rates);
        link.OnUpdateEffectSpeed(2f, true);
        Assert.Equal(new[] { 2f }, probe.rates);
    }

    [Fact]
    public void DontActiveObjectIsGoneAfterTheFrameItWakesIn()
    {
        GameObject effect = new GameObject("effect");
        effect.AddComponent<NcDontActive>();
        Assert.True(effect);

        // The object still exists when the component is added and is gone after one engine frame.
        Engine.Frame();
        Assert.False(effect);
    }

    class CameraProbe : AircraftCamera
    {
        public int enabledCalls, disabledCalls;

        protected override void OnCameraEnabled() { enabledCalls++; }
        protected override void OnCameraDisabled() { disabledCalls++; }
    }

    [Fact]
    public void CameraEventsFireOncePerChange()
    {
        CameraProbe camera = new GameObject("camera").AddComponent<CameraProbe>();

        // The camera starts inactive, so setting false first fires nothing. Only a change of state
        // calls the override, so repeated true or false values add no calls.
        camera.SetCameraActive(false);
        camera.SetCameraActive(true);
        camera.SetCameraActive(true);
        Assert.Equal(1, camera.enabledCalls);
        Assert.Equal(0, camera.disabledCalls);

        camera.SetCameraActive(false);
        camera.SetCameraActive(false);
        Assert.Equal(1, camera.enabledCalls);
        Assert.Equal(1, camera.disabledCalls);
    }
}
