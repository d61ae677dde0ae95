/*
 * Gives a native service worker registration a managed wrapper that the WinRT runtime can marshal.
 * It raises two events: ServiceWorkerActivated with activation args, and Unregistering with plain
 * object args. Each accessor passes its handler to an ABI helper along with this wrapper, while
 * equality, hashing and the IWinRTObject members all read the single stored interface reference.
 */
using System;
using System.Collections.Concurrent;
using Windows.Foundation;
using WinRT;

namespace Microsoft.Web.WebView2.Core
{
    /// <summary>
    /// Wraps a native service worker registration: its events reach the handlers added here,
    /// through the event sources that the ABI keeps for this wrapper. Equality and hashing use the
    /// pointer of its ICoreWebView2ServiceWorkerRegistration interface.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRegistrationRcwFactory]
    public sealed class CoreWebView2ServiceWorkerRegistration : IWinRTObject, IEquatable<CoreWebView2ServiceWorkerRegistration>
    {
        /// <summary>
        /// Set only by the constructor and never reassigned.
        /// </summary>
        private readonly IObjectReference _inner;

        /// <summary>
        /// Queries objRef for the registration interface. Equality later compares the pointer of
        /// that interface, not of objRef.
        /// </summary>
        internal CoreWebView2ServiceWorkerRegistration(IObjectReference objRef) => _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ServiceWorkerRegistrationMethods.IID);

        public static CoreWebView2ServiceWorkerRegistration FromAbi(IntPtr thisPtr) => thisPtr == IntPtr.Zero ? null : MarshalInspectable<CoreWebView2ServiceWorkerRegistration>.FromAbi(thisPtr);

        /// <summary>
        /// Two wrappers created separately for the same interface pointer compare equal, and a null
        /// operand compares as IntPtr.Zero.
        /// </summary>
        public static bool operator ==(CoreWebView2ServiceWorkerRegistration x, CoreWebView2ServiceWorkerRegistration y) => (x?._inner.ThisPtr ?? IntPtr.Zero) == (y?._inner.ThisPtr ?? IntPtr.Zero);
        public static bool operator !=(CoreWebView2ServiceWorkerRegistration x, CoreWebView2ServiceWorkerRegistration y) => !(x == y);
        public bool Equals(CoreWebView2ServiceWorkerRegistration other) => this == other;
        public override bool Equals(object obj) => obj is CoreWebView2ServiceWorkerRegistration other && this == other;
        /// <summary>
        /// Uses the same pointer as ==, so a hash set holds one entry per native interface pointer.
        /// </summary>
        public override int GetHashCode() => _inner.ThisPtr.GetHashCode();

        IObjectReference IWinRTObject.NativeObject => _inner;
        bool IWinRTObject.HasUnwrappableNativeObject => true;
        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> IWinRTObject.QueryInterfaceCache { get; } = new();
        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData { get; } = new();

        public event TypedEventHandler<CoreWebView2ServiceWorkerRegistration, CoreWebView2ServiceWorkerActivatedEventArgs> ServiceWorkerActivated
        {
            // Both accessors call Get_ServiceWorkerActivated2 with the same _inner and this, so
            // editing one means editing the other.
            add => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ServiceWorkerRegistrationMethods.Get_ServiceWorkerActivated2(_inner, this).Subscribe(value);
            remove => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ServiceWorkerRegistrationMethods.Get_ServiceWorkerActivated2(_inner, this).Unsubscribe(value);
        }

        public event TypedEventHandler<CoreWebView2ServiceWorkerRegistration, object> Unregistering
        {
            // Uses the same add and remove pairing as ServiceWorkerActivated, through the
            // Unregistering getter.
            add => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ServiceWorkerRegistrationMethods.Get_Unregistering2(_inner, this).Subscribe(value);
            remove => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ServiceWorkerRegistrationMethods.Get_Unregistering2(_inner, this).Unsubscribe(value);
        }
    }
}
