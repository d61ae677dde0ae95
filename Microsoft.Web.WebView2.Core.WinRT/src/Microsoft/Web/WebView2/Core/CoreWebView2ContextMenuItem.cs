/*
 * Lets managed code handle a native context menu item's CustomItemSelected event and compare item
 * wrappers. The constructor keeps a single reference narrowed to ICoreWebView2ContextMenuItem, and
 * both the equality members and the event accessors work through it. Each add or remove asks the
 * ABI getter for the event source anew, passing this wrapper along with the reference.
 */
using System;
using System.Collections.Concurrent;
using Windows.Foundation;
using WinRT;

namespace Microsoft.Web.WebView2.Core
{
    /// <summary>
    /// Wraps a native context menu item: its events reach the handlers added here, through the
    /// event sources that the ABI keeps for this wrapper. Equality and hashing use the pointer of
    /// its ICoreWebView2ContextMenuItem interface.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2ContextMenuItemRcwFactory]
    public sealed class CoreWebView2ContextMenuItem : IWinRTObject, IEquatable<CoreWebView2ContextMenuItem>
    {
        private readonly IObjectReference _inner;

        /// <summary>
        /// A native object that cannot be narrowed to ICoreWebView2ContextMenuItem fails here,
        /// before any handler can be added.
        /// </summary>
        internal CoreWebView2ContextMenuItem(IObjectReference objRef) => _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ContextMenuItemMethods.IID);

        /// <summary>
        /// Returns null for a zero pointer instead of building a wrapper, so callers must check the
        /// result before touching CustomItemSelected.
        /// </summary>
        public static CoreWebView2ContextMenuItem FromAbi(IntPtr thisPtr) => thisPtr == IntPtr.Zero ? null : MarshalInspectable<CoreWebView2ContextMenuItem>.FromAbi(thisPtr);

        /// <summary>
        /// Null sides compare as IntPtr.Zero, so two null items are equal; GetHashCode below hashes
        /// the same pointer, which keeps hash and equality in step.
        /// </summary>
        public static bool operator ==(CoreWebView2ContextMenuItem x, CoreWebView2ContextMenuItem y) => (x?._inner.ThisPtr ?? IntPtr.Zero) == (y?._inner.ThisPtr ?? IntPtr.Zero);
        public static bool operator !=(CoreWebView2ContextMenuItem x, CoreWebView2ContextMenuItem y) => !(x == y);
        public bool Equals(CoreWebView2ContextMenuItem other) => this == other;
        public override bool Equals(object obj) => obj is CoreWebView2ContextMenuItem other && this == other;
        public override int GetHashCode() => _inner.ThisPtr.GetHashCode();

        IObjectReference IWinRTObject.NativeObject => _inner;
        bool IWinRTObject.HasUnwrappableNativeObject => true;
        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> IWinRTObject.QueryInterfaceCache { get; } = new();
        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData { get; } = new();

        public event TypedEventHandler<CoreWebView2ContextMenuItem, object> CustomItemSelected
        {
            // No source is cached in this class; the getter receives this wrapper so that a later
            // remove can reach the source the add used.
            add => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ContextMenuItemMethods.Get_CustomItemSelected2(_inner, this).Subscribe(value);
            remove => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ContextMenuItemMethods.Get_CustomItemSelected2(_inner, this).Unsubscribe(value);
        }
    }
}
