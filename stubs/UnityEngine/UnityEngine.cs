/*
 * Plain stand-in for the Unity engine, which is not rebuilt here: only the members the parts name,
 * plus what is needed to see a call's result. Instantiate returns a shallow copy; there is no
 * scene, so awake is not acted on.
 */
namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
    }

    public struct Resolution
    {
        public int width, height;
    }

    public class Object
    {
        public static T Instantiate<T>(T original, Vector3 localPos, Quaternion localRot, bool awake) where T : Object
        {
            return Instantiate(original, null, localPos, localRot, awake);
        }

        public static T Instantiate<T>(T original, Vector3 localPos, Quaternion localRot, Vector3 localScale, bool awake) where T : Object
        {
            return Instantiate(original, null, localPos, localRot, localScale, awake);
        }

        public static T Instantiate<T>(T original, Transform parent, Vector3 localPos, Quaternion localRot, bool awake) where T : Object
        {
            T copy = (T)original.MemberwiseClone();
            if (copy is Transform transform)
            {
                transform.parent = parent;
                transform.localPosition = localPos;
                transform.localRotation = localRot;
            }
            return copy;
        }

        public static T Instantiate<T>(T original, Transform parent, Vector3 localPos, Quaternion localRot, Vector3 localScale, bool awake) where T : Object
        {
            T copy = Instantiate(original, parent, localPos, localRot, awake);
            if (copy is Transform transform)
                transform.localScale = localScale;
            return copy;
        }
    }

    public class Transform : Object
    {
        public Transform parent;
        public Vector3 localPosition, localScale;
        public Quaternion localRotation;
    }

    public class Renderer : Object
    {
        public float fadeAmount;
    }

    public class RenderTexture : Object {}

    public class Camera : Object
    {
        public RenderTexture oit1, oit2;

        public void SetOITTargets(RenderTexture oit1, RenderTexture oit2) { this.oit1 = oit1; this.oit2 = oit2; }
    }

    /// <summary>
    /// There is no display here, so the system resolution is set by the caller.
    /// </summary>
    public static class Screen
    {
        public static Resolution systemResolution;
    }
}
