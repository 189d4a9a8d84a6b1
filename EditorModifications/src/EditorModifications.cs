/*
 * Wraps engine calls in static helpers: reading the system resolution, passing a fade amount to a
 * renderer, handing two render textures to a camera, and four Instantiate overloads that forward
 * position, rotation, optional scale, optional parent and an awake flag. A separate check compares
 * two install paths and builds a message when they differ. No state is shared, so calls need no
 * order.
 */
using System;
using System.IO;
using UnityEngine;

public static class EditorModifications
{

    /// <summary>
    /// Reads Screen.systemResolution on every access; nothing is cached.
    /// </summary>
    public static Resolution desktopResolution {
        get {
            return Screen.systemResolution;
        }
    }

    public static void SetFadeAmount (this Renderer renderer, float fadeAmount)
    {
        renderer.fadeAmount = fadeAmount;
    }

    public static void SetOITTargets (Camera camera, RenderTexture oit1, RenderTexture oit2)
    {
        camera.SetOITTargets (oit1, oit2);
    }

    /// <summary>
    /// Each overload passes its arguments through unchanged, so the meaning of awake and of the
    /// position values comes from the called Instantiate.
    /// </summary>
    public static T Instantiate<T> (T prefab, Vector3 localPos, Quaternion localRot, bool awake) where T : UnityEngine.Object
    {
        return UnityEngine.Object.Instantiate (prefab, localPos, localRot, awake);
    }

    public static T Instantiate<T> (T prefab, Vector3 localPos, Quaternion localRot, Vector3 localScale, bool awake) where T : UnityEngine.Object
    {
        return UnityEngine.Object.Instantiate (prefab, localPos, localRot, localScale, awake);
    }

    public static T Instantiate<T> (T prefab, Transform parent, Vector3 localPos, Quaternion localRot, bool awake) where T : UnityEngine.Object
    {
        return UnityEngine.Object.Instantiate (prefab, parent, localPos, localRot, awake);
    }

    public static T Instantiate<T> (T prefab, Transform parent, Vector3 localPos, Quaternion localRot, Vector3 localScale, bool awake) where T : UnityEngine.Object
    {
        return UnityEngine.Object.Instantiate (prefab, parent, localPos, localRot, localScale, awake);
    }

    public static bool CheckEditorVersion (string applicationPath, string correctApplicationPath, out string error)
    {
        // Both paths are made absolute first, so relative forms such as "a/../b" and "b" can
        // match; a null path makes GetFullPath throw.
        string currentFullPath = Path.GetFullPath (applicationPath);
        string correctFullPath = Path.GetFullPath (correctApplicationPath);

        if (!String.Equals (currentFullPath, correctFullPath, StringComparison.OrdinalIgnoreCase))
        {
            // The message quotes the paths as given, not the resolved full paths.
            error = string.Format (
                        "You are using an incorrect version of Unity. You are running the version installed at\n{0}\nYou should be running the version installed at\n{1}",
                        applicationPath,
                        correctApplicationPath
                    );
            return false;
        }

        // An out parameter must be assigned on every return, so success reports null.
        error = null;
        return true;
    }

}
