/*
 * Gives a native shared worker a managed wrapper that the WinRT runtime can marshal. Its single
 * Destroying event passes handlers this wrapper and a plain object. The stored interface reference
 * backs equality, hashing and the IWinRTObject members.
 */
using System;
using System.Collections.Concurrent;
using Windows.Foundation;
using WinRT;

namespace Microsoft.Web.WebView2.Core
{
    /// <summary>
    /// Wraps a native shared worker: its events reach the handlers added here, through the event
    /// sources that the ABI keeps for this wrapper. Equality and hashing use the pointer of its
    /// ICoreWebView2SharedWorker interface.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2SharedWorkerRcwFactory]
    public sealed class CoreWebView2SharedWorker : IWinRTObject, IEquatable<CoreWebView2SharedWorker>
    {
        private readonly IObjectReference _inner;

        /// <summary>
        /// ThisPtr reports the query result for the shared worker interface, so equality follows
        /// that interface's pointer.
        /// </summary>
        internal CoreWebView2SharedWorker(IObjectReference objRef) => _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2SharedWorkerMethods.IID);

        /// <summary>
        /// Zero becomes null, and other pointers are passed to MarshalInspectable.
        /// </summary>
        public static CoreWebView2SharedWorker FromAbi(IntPtr thisPtr) => thisPtr == IntPtr.Zero ? null : MarshalInspectable<CoreWebView2SharedWorker>.FromAbi(thisPtr);

        /// <summary>
        /// A null operand reads as IntPtr.Zero, so null == null holds.
        /// </summary>
        public static bool operator ==(CoreWebView2SharedWorker x, CoreWebView2SharedWorker y) => (x?._inner.ThisPtr ?? IntPtr.Zero) == (y?._inner.ThisPtr ?? IntPtr.Zero);
        public static bool operator !=(CoreWebView2SharedWorker x, CoreWebView2SharedWorker y) => !(x == y);
        public bool Equals(CoreWebView2SharedWorker other) => this == other;
        public override bool Equals(object obj) => obj is CoreWebView2SharedWorker other && this == other;
        /// <summary>
        /// Hashing the compared pointer keeps equal wrappers in the same hash bucket.
        /// </summary>
        public override int GetHashCode() => _inner.ThisPtr.GetHashCode();

        IObjectReference IWinRTObject.NativeObject => _inner;
        bool IWinRTObject.HasUnwrappableNativeObject => true;
        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> IWinRTObject.QueryInterfaceCache { get; } = new();
        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData { get; } = new();

        public event TypedEventHandler<CoreWebView2SharedWorker, object> Destroying
        {
            // Add and remove both call Get_Destroying2 with _inner and this, so change them as a
            // pair.
            add => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2SharedWorkerMethods.Get_Destroying2(_inner, this).Subscribe(value);
            remove => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2SharedWorkerMethods.Get_Destroying2(_inner, this).Unsubscribe(value);
        }
    }
}
