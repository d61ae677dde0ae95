/*
 * Gives the native args of a service worker registration a managed wrapper that the WinRT runtime
 * can marshal. It carries no properties. The IUnknown reference it holds drives equality, hashing
 * and the IWinRTObject members.
 */
using System;
using System.Collections.Concurrent;
using WinRT;

namespace Microsoft.Web.WebView2.Core
{
    /// <summary>
    /// Wraps a native service-worker-registered event args object. Equality and hashing use the
    /// pointer of its IUnknown, the identity of the native object.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRegisteredEventArgsRcwFactory]
    public sealed class CoreWebView2ServiceWorkerRegisteredEventArgs : IWinRTObject, IEquatable<CoreWebView2ServiceWorkerRegisteredEventArgs>
    {
        private readonly IObjectReference _inner;

        /// <summary>
        /// Querying IUnknown means the constructor asks for no particular interface. The pointer it
        /// keeps is the one COM fixes as the object's identity.
        /// </summary>
        internal CoreWebView2ServiceWorkerRegisteredEventArgs(IObjectReference objRef) => _inner = objRef.As(global::WinRT.Interop.IID.IID_IUnknown);

        /// <summary>
        /// A zero pointer maps to null rather than to a wrapper.
        /// </summary>
        public static CoreWebView2ServiceWorkerRegisteredEventArgs FromAbi(IntPtr thisPtr) => thisPtr == IntPtr.Zero ? null : MarshalInspectable<CoreWebView2ServiceWorkerRegisteredEventArgs>.FromAbi(thisPtr);

        public static bool operator ==(CoreWebView2ServiceWorkerRegisteredEventArgs x, CoreWebView2ServiceWorkerRegisteredEventArgs y) => (x?._inner.ThisPtr ?? IntPtr.Zero) == (y?._inner.ThisPtr ?? IntPtr.Zero);
        public static bool operator !=(CoreWebView2ServiceWorkerRegisteredEventArgs x, CoreWebView2ServiceWorkerRegisteredEventArgs y) => !(x == y);
        /// <summary>
        /// Equals defers to ==, so the operator's null and pointer rules apply here too.
        /// Equals(null) on a wrapper with a nonzero pointer is false.
        /// </summary>
        public bool Equals(CoreWebView2ServiceWorkerRegisteredEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is CoreWebView2ServiceWorkerRegisteredEventArgs other && this == other;
        public override int GetHashCode() => _inner.ThisPtr.GetHashCode();

        IObjectReference IWinRTObject.NativeObject => _inner;
        bool IWinRTObject.HasUnwrappableNativeObject => true;
        /// <summary>
        /// The caches belong to this instance and start empty.
        /// </summary>
        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> IWinRTObject.QueryInterfaceCache { get; } = new();
        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData { get; } = new();
    }
}
