/*
 * These xUnit checks pin down what the helpers are expected to do with bridge calls, profiler
 * samples, thread naming and starting, screen resolution, fade, OIT targets, transform copies and
 * editor path checks. Screen.systemResolution is static, so any test that reads it sets it first.
 */
using System;
using System.Reflection;
using System.Threading;
using Platform.Utils;
using Rentetor.Tools.Bridge;
using UnityEngine;
using Xunit;

public class PartTests
{
    [Fact]
    public void BridgeCallsChangeNothing()
    {
        var driver = new Transform { localPosition = new Vector3(1, 2, 3) };
        var target = new Renderer { fadeAmount = 0.5f };
        DrivenPropertyManagerBridge.RegisterProperty(driver, target, "m_Color");
        DrivenPropertyManagerBridge.TryRegisterProperty(driver, target, "m_Color");
        DrivenPropertyManagerBridge.UnregisterProperty(driver, target, "m_Color");
        DrivenPropertyManagerBridge.UnregisterProperties(driver);
        // Null driver, target and property must be accepted without an exception.
        DrivenPropertyManagerBridge.RegisterProperty(null, null, null);
        DrivenPropertyManagerBridge.UnregisterProperties(null);
        // Values set before the calls must come through unchanged, since registering or
        // unregistering is expected to alter nothing on either object.
        Assert.Equal(new Vector3(1, 2, 3), driver.localPosition);
        Assert.Equal(0.5f, target.fadeAmount);
    }

    [XGamingRuntime.MonoPInvokeCallback]
    static void Callback() {}

    [Fact]
    public void CallbackAttributeIsFoundByReflection()
    {
        // Callback is private and static, so both binding flags are needed or GetMethod returns
        // null.
        var method = typeof(PartTests).GetMethod(nameof(Callback), BindingFlags.NonPublic | BindingFlags.Static);
        Assert.NotNull(method.GetCustomAttribute<XGamingRuntime.MonoPInvokeCallbackAttribute>());
    }

    [Fact]
    public void ProfilerSamplesAreObsoleteAndRecordNothing()
    {
        ProfilingUtils.ProfilerBeginSample("frame");
        ProfilingUtils.ProfilerEndSample();
        // Every public static method of ProfilingUtils must carry ObsoleteAttribute, not only the
        // two called above.
        foreach (var method in typeof(ProfilingUtils).GetMethods(BindingFlags.Public | BindingFlags.Static))
            Assert.NotNull(method.GetCustomAttribute<ObsoleteAttribute>());
    }

    [Fact]
    public void NameAndPriorityApplyToCallingThread()
    {
        string name = null;
        var priority = ThreadPriority.Normal;
        // The lambda writes to captured locals; Join below makes those writes visible before the
        // asserts read them.
        var thread = new Thread(() => {
            ThreadUtils.SetThreadName("worker");
            ThreadUtils.SetThreadPriority(ThreadPriority.BelowNormal);
            ThreadUtils.SetThreadAffinityMask(1);
            name = Thread.CurrentThread.Name;
            priority = Thread.CurrentThread.Priority;
        });
        thread.Start();
        thread.Join();
        Assert.Equal("worker", name);
        Assert.Equal(ThreadPriority.BelowNormal, priority);
    }

    [Fact]
    public void BackgroundThreadRunsOnlyOnceStarted()
    {
        var ran = false;
        var thread = ThreadUtils.AcquireBackgroundThread(() => ran = true);
        Assert.True(thread.IsBackground);
        // ThreadState is a flag set, so the Unstarted bit is masked out; with the Background flag
        // also set, comparing the whole value to Unstarted would fail.
        Assert.Equal(ThreadState.Unstarted, thread.ThreadState & ThreadState.Unstarted);
        Assert.True(ThreadUtils.StartBackgroundThread(thread));
        thread.Join();
        Assert.True(ran);
        Assert.True(ThreadUtils.ReleaseBackgroundThread(thread));
        ThreadUtils.ClearBackgroundThreads();
    }

    [Fact]
    public void StartWithParameterAndNullThread()
    {
        object seen = null;
        var thread = ThreadUtils.AcquireBackgroundThread(p => seen = p);
        Assert.True(ThreadUtils.StartBackgroundThread(thread, "payload"));
        thread.Join();
        Assert.Equal("payload", seen);
        // Both overloads report false for a null thread rather than throwing.
        Assert.False(ThreadUtils.StartBackgroundThread(null));
        Assert.False(ThreadUtils.StartBackgroundThread(null, "payload"));
        var plain = ThreadUtils.AcquireBackgroundThread(() => {});
        // plain was built from a parameterless delegate, so Thread.Start with an argument throws
        // InvalidOperationException, which StartBackgroundThread is expected to let through.
        Assert.Throws<InvalidOperationException>(() => ThreadUtils.StartBackgroundThread(plain, "payload"));
    }

    [Fact]
    public void DesktopResolutionIsReadOnEachAccess()
    {
        // Each read after a change must see the new value, so desktopResolution cannot hold a
        // cached copy.
        Screen.systemResolution = new Resolution { width = 1920, height = 1080 };
        Assert.Equal(1920, EditorModifications.desktopResolution.width);
        Screen.systemResolution = new Resolution { width = 800, height = 600 };
        Assert.Equal(600, EditorModifications.desktopResolution.height);
    }

    [Fact]
    public void SetFadeAmountSetsRenderer()
    {
        var renderer = new Renderer();
        renderer.SetFadeAmount(0.25f);
        Assert.Equal(0.25f, renderer.fadeAmount);
    }

    [Fact]
    public void SetOITTargetsHandsCameraBothTextures()
    {
        var camera = new Camera();
        RenderTexture oit1 = new RenderTexture(), oit2 = new RenderTexture();
        EditorModifications.SetOITTargets(camera, oit1, oit2);
        Assert.Same(oit1, camera.oit1);
        Assert.Same(oit2, camera.oit2);
    }

    [Fact]
    public void InstantiateCopiesPrefabWithGivenPlacement()
    {
        var prefab = new Transform();
        var parent = new Transform();
        var pos = new Vector3(1, 2, 3);
        var rot = new Quaternion(0, 0, 0, 1);
        var scale = new Vector3(2, 2, 2);
        // One copy per overload: the first two take no parent, the last two take parent, and the
        // second and fourth also take scale.
        Transform[] copies = {
            EditorModifications.Instantiate(prefab, pos, rot, true),
            EditorModifications.Instantiate(prefab, pos, rot, scale, true),
            EditorModifications.Instantiate(prefab, parent, pos, rot, false),
            EditorModifications.Instantiate(prefab, parent, pos, rot, scale, false),
        };
        foreach (var copy in copies)
        {
            Assert.NotSame(prefab, copy);
            Assert.Equal(pos, copy.localPosition);
            Assert.Equal(rot, copy.localRotation);
        }
        // copies[1] came from an overload without a parent argument, so parent must be null;
        // copies[2] must hold the exact parent instance.
        Assert.Null(copies[1].parent);
        Assert.Same(parent, copies[2].parent);
        Assert.Equal(scale, copies[1].localScale);
        Assert.Equal(scale, copies[3].localScale);
    }

    [Fact]
    public void CheckEditorVersionMatchesResolvedPathsIgnoringCase()
    {
        // a/../B resolves to B, which equals b when case is ignored, so the check passes and error
        // is null.
        Assert.True(EditorModifications.CheckEditorVersion("a/../B", "b", out var error));
        Assert.Null(error);
    }

    [Fact]
    public void CheckEditorVersionReportsPathsAsGivenOrThrowsOnNull()
    {
        Assert.False(EditorModifications.CheckEditorVersion("x/../a", "b", out var error));
        // The message holds the first path as given, not resolved, on its own line, and ends with
        // the second path.
        Assert.Contains("\nx/../a\n", error);
        Assert.EndsWith("\nb", error);
        // A null path is expected to throw ArgumentNullException rather than return false.
        Assert.Throws<ArgumentNullException>(() => EditorModifications.CheckEditorVersion(null, "b", out _));
    }
}
