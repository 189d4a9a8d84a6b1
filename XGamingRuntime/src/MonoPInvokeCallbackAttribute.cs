/*
 * Defines a stateless internal attribute, visible only inside this assembly.
 */
using System;

namespace XGamingRuntime
{
    // Xamarin uses reflection to look for this to figure out if it needs to wrap this with a SEH filter
    internal class MonoPInvokeCallbackAttribute : System.Attribute
    {
        /// <summary>
        /// Takes no arguments, so it applies bare.
        /// </summary>
        public MonoPInvokeCallbackAttribute() { }
    }
}
