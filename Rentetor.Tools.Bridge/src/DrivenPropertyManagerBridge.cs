/*
 * Static calls for registering and releasing driven properties, each with an empty body, so every
 * call returns at once without changing anything.
 */
using Object = UnityEngine.Object;

namespace Rentetor.Tools.Bridge
{
    internal class DrivenPropertyManagerBridge
    {
        public static void RegisterProperty(Object driver, Object target, string propertyPath) {}
        public static void TryRegisterProperty(Object driver, Object target, string propertyPath) {}
        public static void UnregisterProperty(Object driver, Object target, string propertyPath) {}
        /// <summary>
        /// Any driver, including null, is ignored here.
        /// </summary>
        public static void UnregisterProperties(Object driver) {}
    }
}
