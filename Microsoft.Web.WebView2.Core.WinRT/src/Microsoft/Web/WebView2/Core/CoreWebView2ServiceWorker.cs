/*
 * Gives a native service worker a managed wrapper that the WinRT runtime can marshal. The
 * constructor keeps one narrowed interface reference. Equality, hashing and the IWinRTObject
 * members all read that reference, and both events hand their handlers to ABI helpers together
 * with this wrapper.
 */
using System;
using System.Collections.Concurrent;
using Windows.Foundation;
using WinRT;

namespace Microsoft.Web.WebView2.Core
{
    /// <summary>
    /// Wraps a native service worker: its events reach the handlers added here, through the event
    /// sources that the ABI keeps for this wrapper. Equality and hashing use the pointer of its
    /// ICoreWebView2ServiceWorker interface.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRcwFactory]
    public sealed class CoreWebView2ServiceWorker : IWinRTObject, IEquatable<CoreWebView2ServiceWorker>
    {
        private readonly IObjectReference _inner;

        /// <summary>
        /// Stores the result of querying for the service worker interface, not objRef itself, so
        /// ThisPtr below is that interface's pointer.
        /// </summary>
        internal CoreWebView2ServiceWorker(IObjectReference objRef) => _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ServiceWorkerMethods.IID);

        /// <summary>
        /// A zero pointer yields null, and any other pointer goes to MarshalInspectable.
        /// </summary>
        public static CoreWebView2ServiceWorker FromAbi(IntPtr thisPtr) => thisPtr == IntPtr.Zero ? null : MarshalInspectable<CoreWebView2ServiceWorker>.FromAbi(thisPtr);

        /// <summary>
        /// A null operand counts as pointer zero, so two nulls are equal. Two separate wrappers
        /// over one interface pointer are equal too.
        /// </summary>
        public static bool operator ==(CoreWebView2ServiceWorker x, CoreWebView2ServiceWorker y) => (x?._inner.ThisPtr ?? IntPtr.Zero) == (y?._inner.ThisPtr ?? IntPtr.Zero);
        public static bool operator !=(CoreWebView2ServiceWorker x, CoreWebView2ServiceWorker y) => !(x == y);
        public bool Equals(CoreWebView2ServiceWorker other) => this == other;
        public override bool Equals(object obj) => obj is CoreWebView2ServiceWorker other && this == other;
        /// <summary>
        /// Hashes the pointer that == compares, so equal wrappers always hash alike.
        /// </summary>
        public override int GetHashCode() => _inner.ThisPtr.GetHashCode();

        IObjectReference IWinRTObject.NativeObject => _inner;
        bool IWinRTObject.HasUnwrappableNativeObject => true;
        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> IWinRTObject.QueryInterfaceCache { get; } = new();
        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData { get; } = new();

        public event TypedEventHandler<CoreWebView2ServiceWorker, object> Destroying
        {
            // Add and remove call the same getter with the same _inner and this, so keep the two
            // accessors matched when changing either.
            add => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ServiceWorkerMethods.Get_Destroying2(_inner, this).Subscribe(value);
            remove => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ServiceWorkerMethods.Get_Destroying2(_inner, this).Unsubscribe(value);
        }

        public event TypedEventHandler<CoreWebView2ServiceWorker, CoreWebView2WebMessageReceivedEventArgs> WebMessageReceived
        {
            // Uses the same pairing as Destroying, through the WebMessageReceived getter.
            add => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ServiceWorkerMethods.Get_WebMessageReceived2(_inner, this).Subscribe(value);
            remove => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ServiceWorkerMethods.Get_WebMessageReceived2(_inner, this).Unsubscribe(value);
        }
    }
}
