/*
 * Lets managed code handle a native profile's Deleted event and compare profile wrappers. The
 * constructor narrows straight to the ICoreWebView2Profile8 interface, so that one reference
 * serves both Deleted and equality, with no second, lazily queried reference.
 */
using System;
using System.Collections.Concurrent;
using Windows.Foundation;
using WinRT;

namespace Microsoft.Web.WebView2.Core
{
    /// <summary>
    /// Wraps a native profile: its events reach the handlers added here, through the event sources
    /// that the ABI keeps for this wrapper. Equality and hashing use the pointer of its
    /// ICoreWebView2Profile8 interface.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2ProfileRcwFactory]
    public sealed class CoreWebView2Profile : IWinRTObject, IEquatable<CoreWebView2Profile>
    {
        private readonly IObjectReference _inner;

        /// <summary>
        /// A native profile that lacks ICoreWebView2Profile8 fails this narrowing, so no wrapper is
        /// built for it at all, not even one for equality.
        /// </summary>
        internal CoreWebView2Profile(IObjectReference objRef) => _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Profile8Methods.IID);

        public static CoreWebView2Profile FromAbi(IntPtr thisPtr) => thisPtr == IntPtr.Zero ? null : MarshalInspectable<CoreWebView2Profile>.FromAbi(thisPtr);

        /// <summary>
        /// Null maps to IntPtr.Zero, so two null profiles are equal.
        /// </summary>
        public static bool operator ==(CoreWebView2Profile x, CoreWebView2Profile y) => (x?._inner.ThisPtr ?? IntPtr.Zero) == (y?._inner.ThisPtr ?? IntPtr.Zero);
        public static bool operator !=(CoreWebView2Profile x, CoreWebView2Profile y) => !(x == y);
        public bool Equals(CoreWebView2Profile other) => this == other;
        public override bool Equals(object obj) => obj is CoreWebView2Profile other && this == other;
        public override int GetHashCode() => _inner.ThisPtr.GetHashCode();

        IObjectReference IWinRTObject.NativeObject => _inner;
        bool IWinRTObject.HasUnwrappableNativeObject => true;
        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> IWinRTObject.QueryInterfaceCache { get; } = new();
        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData { get; } = new();

        public event TypedEventHandler<CoreWebView2Profile, object> Deleted
        {
            // Deleted subscribes through _inner directly, since _inner is already the Profile8
            // reference.
            add => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Profile8Methods.Get_Deleted2(_inner, this).Subscribe(value);
            remove => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Profile8Methods.Get_Deleted2(_inner, this).Unsubscribe(value);
        }
    }
}
