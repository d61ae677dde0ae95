/*
 * Gives a native shared worker manager a managed wrapper that the WinRT runtime can marshal. Its
 * one event, SharedWorkerCreated, passes handlers this wrapper and a created-event args wrapper.
 * Its single interface reference feeds equality, hashing and the IWinRTObject members.
 */
using System;
using System.Collections.Concurrent;
using Windows.Foundation;
using WinRT;

namespace Microsoft.Web.WebView2.Core
{
    /// <summary>
    /// Wraps a native shared worker manager: its events reach the handlers added here, through the
    /// event sources that the ABI keeps for this wrapper. Equality and hashing use the pointer of
    /// its ICoreWebView2SharedWorkerManager interface.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2SharedWorkerManagerRcwFactory]
    public sealed class CoreWebView2SharedWorkerManager : IWinRTObject, IEquatable<CoreWebView2SharedWorkerManager>
    {
        /// <summary>
        /// Because the field is readonly, the compared pointer stays fixed for the wrapper's life.
        /// </summary>
        private readonly IObjectReference _inner;

        /// <summary>
        /// Keeps the reference queried for the manager interface, not objRef.
        /// </summary>
        internal CoreWebView2SharedWorkerManager(IObjectReference objRef) => _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2SharedWorkerManagerMethods.IID);

        public static CoreWebView2SharedWorkerManager FromAbi(IntPtr thisPtr) => thisPtr == IntPtr.Zero ? null : MarshalInspectable<CoreWebView2SharedWorkerManager>.FromAbi(thisPtr);

        /// <summary>
        /// A null operand reads as IntPtr.Zero. Two non-null wrappers are equal exactly when their
        /// interface pointers match.
        /// </summary>
        public static bool operator ==(CoreWebView2SharedWorkerManager x, CoreWebView2SharedWorkerManager y) => (x?._inner.ThisPtr ?? IntPtr.Zero) == (y?._inner.ThisPtr ?? IntPtr.Zero);
        public static bool operator !=(CoreWebView2SharedWorkerManager x, CoreWebView2SharedWorkerManager y) => !(x == y);
        public bool Equals(CoreWebView2SharedWorkerManager other) => this == other;
        public override bool Equals(object obj) => obj is CoreWebView2SharedWorkerManager other && this == other;
        /// <summary>
        /// Uses the pointer that == compares, keeping hashing and equality in agreement.
        /// </summary>
        public override int GetHashCode() => _inner.ThisPtr.GetHashCode();

        IObjectReference IWinRTObject.NativeObject => _inner;
        bool IWinRTObject.HasUnwrappableNativeObject => true;
        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> IWinRTObject.QueryInterfaceCache { get; } = new();
        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData { get; } = new();

        public event TypedEventHandler<CoreWebView2SharedWorkerManager, CoreWebView2SharedWorkerCreatedEventArgs> SharedWorkerCreated
        {
            // Both accessors go through Get_SharedWorkerCreated2 with _inner and this, so a change
            // to one belongs in the other.
            add => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2SharedWorkerManagerMethods.Get_SharedWorkerCreated2(_inner, this).Subscribe(value);
            remove => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2SharedWorkerManagerMethods.Get_SharedWorkerCreated2(_inner, this).Unsubscribe(value);
        }
    }
}
