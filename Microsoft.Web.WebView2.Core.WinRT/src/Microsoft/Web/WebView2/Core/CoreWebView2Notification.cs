/*
 * Lets managed code handle a native notification's CloseRequested event and compare notification
 * wrappers. The constructor keeps a reference narrowed to ICoreWebView2Notification. The event
 * accessors hand that reference and this wrapper to the ABI getter on every add and remove, and
 * equality reads the same reference's pointer.
 */
using System;
using System.Collections.Concurrent;
using Windows.Foundation;
using WinRT;

namespace Microsoft.Web.WebView2.Core
{
    /// <summary>
    /// Wraps a native notification: its events reach the handlers added here, through the event
    /// sources that the ABI keeps for this wrapper. Equality and hashing use the pointer of its
    /// ICoreWebView2Notification interface.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2NotificationRcwFactory]
    public sealed class CoreWebView2Notification : IWinRTObject, IEquatable<CoreWebView2Notification>
    {
        private readonly IObjectReference _inner;

        /// <summary>
        /// The narrowing happens once, here; a native object without ICoreWebView2Notification
        /// fails at construction, not at its first subscription.
        /// </summary>
        internal CoreWebView2Notification(IObjectReference objRef) => _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NotificationMethods.IID);

        public static CoreWebView2Notification FromAbi(IntPtr thisPtr) => thisPtr == IntPtr.Zero ? null : MarshalInspectable<CoreWebView2Notification>.FromAbi(thisPtr);

        /// <summary>
        /// Null sides count as IntPtr.Zero, so null == null holds and null never equals a built
        /// wrapper.
        /// </summary>
        public static bool operator ==(CoreWebView2Notification x, CoreWebView2Notification y) => (x?._inner.ThisPtr ?? IntPtr.Zero) == (y?._inner.ThisPtr ?? IntPtr.Zero);
        public static bool operator !=(CoreWebView2Notification x, CoreWebView2Notification y) => !(x == y);
        public bool Equals(CoreWebView2Notification other) => this == other;
        public override bool Equals(object obj) => obj is CoreWebView2Notification other && this == other;
        public override int GetHashCode() => _inner.ThisPtr.GetHashCode();

        IObjectReference IWinRTObject.NativeObject => _inner;
        bool IWinRTObject.HasUnwrappableNativeObject => true;
        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> IWinRTObject.QueryInterfaceCache { get; } = new();
        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData { get; } = new();

        public event TypedEventHandler<CoreWebView2Notification, object> CloseRequested
        {
            // Each add asks the getter anew instead of caching the source in a field of this
            // class.
            add => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NotificationMethods.Get_CloseRequested2(_inner, this).Subscribe(value);
            remove => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NotificationMethods.Get_CloseRequested2(_inner, this).Unsubscribe(value);
        }
    }
}
