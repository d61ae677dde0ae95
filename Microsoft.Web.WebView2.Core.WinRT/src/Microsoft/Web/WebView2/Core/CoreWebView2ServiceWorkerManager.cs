/*
 * Gives a native service worker manager a managed wrapper that the WinRT runtime can marshal. Its
 * one event, ServiceWorkerRegistered, passes handlers this wrapper and a registered-event args
 * wrapper. Its single interface reference feeds equality, hashing and the IWinRTObject members.
 */
using System;
using System.Collections.Concurrent;
using Windows.Foundation;
using WinRT;

namespace Microsoft.Web.WebView2.Core
{
    /// <summary>
    /// Wraps a native service worker manager: its events reach the handlers added here, through the
    /// event sources that the ABI keeps for this wrapper. Equality and hashing use the pointer of
    /// its ICoreWebView2ServiceWorkerManager interface.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerManagerRcwFactory]
    public sealed class CoreWebView2ServiceWorkerManager : IWinRTObject, IEquatable<CoreWebView2ServiceWorkerManager>
    {
        /// <summary>
        /// Because the field is readonly, the pointer used for equality and hashing stays fixed for
        /// the wrapper's life.
        /// </summary>
        private readonly IObjectReference _inner;

        /// <summary>
        /// As queries objRef for the manager interface. The wrapper keeps that result and does not
        /// store objRef.
        /// </summary>
        internal CoreWebView2ServiceWorkerManager(IObjectReference objRef) => _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ServiceWorkerManagerMethods.IID);

        public static CoreWebView2ServiceWorkerManager FromAbi(IntPtr thisPtr) => thisPtr == IntPtr.Zero ? null : MarshalInspectable<CoreWebView2ServiceWorkerManager>.FromAbi(thisPtr);

        /// <summary>
        /// Example: when x and y are both null, each reads as IntPtr.Zero, so x == y is true. A
        /// non-null x with a nonzero pointer against a null y gives false.
        /// </summary>
        public static bool operator ==(CoreWebView2ServiceWorkerManager x, CoreWebView2ServiceWorkerManager y) => (x?._inner.ThisPtr ?? IntPtr.Zero) == (y?._inner.ThisPtr ?? IntPtr.Zero);
        public static bool operator !=(CoreWebView2ServiceWorkerManager x, CoreWebView2ServiceWorkerManager y) => !(x == y);
        public bool Equals(CoreWebView2ServiceWorkerManager other) => this == other;
        public override bool Equals(object obj) => obj is CoreWebView2ServiceWorkerManager other && this == other;
        /// <summary>
        /// Reads the same ThisPtr as ==, which keeps Equals and GetHashCode consistent.
        /// </summary>
        public override int GetHashCode() => _inner.ThisPtr.GetHashCode();

        IObjectReference IWinRTObject.NativeObject => _inner;
        bool IWinRTObject.HasUnwrappableNativeObject => true;
        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> IWinRTObject.QueryInterfaceCache { get; } = new();
        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData { get; } = new();

        public event TypedEventHandler<CoreWebView2ServiceWorkerManager, CoreWebView2ServiceWorkerRegisteredEventArgs> ServiceWorkerRegistered
        {
            // Subscribe and Unsubscribe go through the same ABI getter called with _inner and
            // this, so both accessors must stay in step.
            add => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ServiceWorkerManagerMethods.Get_ServiceWorkerRegistered2(_inner, this).Subscribe(value);
            remove => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ServiceWorkerManagerMethods.Get_ServiceWorkerRegistered2(_inner, this).Unsubscribe(value);
        }
    }
}
