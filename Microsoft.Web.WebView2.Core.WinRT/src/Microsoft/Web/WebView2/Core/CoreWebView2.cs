/*
 * Gives managed code a handle on one native WebView. The constructor narrows the reference it
 * receives to ICoreWebView2 and keeps only that reference. FromAbi turns a raw pointer into a
 * wrapper, and the equality operators and overrides all come down to comparing the pointer that
 * was kept.
 */
using System;
using System.Collections.Concurrent;
using WinRT;

namespace Microsoft.Web.WebView2.Core
{
    /// <summary>
    /// Wraps a native a WebView: handed back by the runtime or handed to it as a new window.
    /// Equality and hashing use the pointer of its ICoreWebView2 interface.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2RcwFactory]
    public sealed class CoreWebView2 : IWinRTObject, IEquatable<CoreWebView2>
    {
        private readonly IObjectReference _inner;

        internal CoreWebView2(IObjectReference objRef) => _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Methods.IID);

        /// <summary>
        /// A zero pointer yields null instead of a wrapper; any other pointer goes to
        /// MarshalInspectable, which builds or finds the managed wrapper for it.
        /// </summary>
        public static CoreWebView2 FromAbi(IntPtr thisPtr) => thisPtr == IntPtr.Zero ? null : MarshalInspectable<CoreWebView2>.FromAbi(thisPtr);

        /// <summary>
        /// A null side counts as IntPtr.Zero, so null == null is true, and two separate managed
        /// wrappers over the same ICoreWebView2 pointer are equal.
        /// </summary>
        public static bool operator ==(CoreWebView2 x, CoreWebView2 y) => (x?._inner.ThisPtr ?? IntPtr.Zero) == (y?._inner.ThisPtr ?? IntPtr.Zero);
        public static bool operator !=(CoreWebView2 x, CoreWebView2 y) => !(x == y);
        public bool Equals(CoreWebView2 other) => this == other;
        public override bool Equals(object obj) => obj is CoreWebView2 other && this == other;
        public override int GetHashCode() => _inner.ThisPtr.GetHashCode();

        IObjectReference IWinRTObject.NativeObject => _inner;
        bool IWinRTObject.HasUnwrappableNativeObject => true;
        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> IWinRTObject.QueryInterfaceCache { get; } = new();
        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData { get; } = new();
    }
}
