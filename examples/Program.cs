/*
 * Runs each helper once and prints its result. The helpers covered are a profiler sample pair, a
 * worker thread that takes a parameter, the desktop resolution read back from
 * Screen.systemResolution, the renderer fade, the camera OIT targets, a placed transform copy and
 * two editor path checks.
 */
using System;
using System.Threading;
using Platform.Utils;
using UnityEngine;

ProfilingUtils.ProfilerBeginSample("example");
ProfilingUtils.ProfilerEndSample();

var worker = ThreadUtils.AcquireBackgroundThread(p => {
    ThreadUtils.SetThreadName("worker");
    ThreadUtils.SetThreadPriority(ThreadPriority.AboveNormal);
    ThreadUtils.SetThreadAffinityMask(1);
    Console.WriteLine($"thread {Thread.CurrentThread.Name}, {Thread.CurrentThread.Priority}, got {p}");
});
// The worker was acquired with a one-argument delegate, so 42 reaches it as p; the null call
// prints false and starts nothing.
Console.WriteLine($"started: {ThreadUtils.StartBackgroundThread(worker, 42)}, null: {ThreadUtils.StartBackgroundThread(null)}");
// Waiting here lets the worker's line print before the release result.
worker.Join();
Console.WriteLine($"released: {ThreadUtils.ReleaseBackgroundThread(worker)}");
ThreadUtils.ClearBackgroundThreads();

Screen.systemResolution = new Resolution { width = 1920, height = 1080 };
Console.WriteLine($"desktop: {EditorModifications.desktopResolution.width}x{EditorModifications.desktopResolution.height}");

var renderer = new Renderer();
renderer.SetFadeAmount(0.5f);
Console.WriteLine($"fade: {renderer.fadeAmount}");

var camera = new Camera();
EditorModifications.SetOITTargets(camera, new RenderTexture(), new RenderTexture());
Console.WriteLine($"OIT targets set: {camera.oit1 != null && camera.oit2 != null}");

var copy = EditorModifications.Instantiate(new Transform(), new Transform(), new Vector3(1, 2, 3), new Quaternion(0, 0, 0, 1), new Vector3(2, 2, 2), true);
Console.WriteLine($"copy at ({copy.localPosition.x}, {copy.localPosition.y}, {copy.localPosition.z}), scale {copy.localScale.x}, parented: {copy.parent != null}");

// Editor/../Unity resolves to Unity, which matches unity when case is ignored, so this prints true
// and error stays null.
Console.WriteLine($"same editor: {EditorModifications.CheckEditorVersion("Editor/../Unity", "unity", out var error)}, error: {error ?? "none"}");
Console.WriteLine($"other editor: {EditorModifications.CheckEditorVersion("/opt/Unity-2021", "/opt/Unity-2022", out error)}");
Console.WriteLine(error);
