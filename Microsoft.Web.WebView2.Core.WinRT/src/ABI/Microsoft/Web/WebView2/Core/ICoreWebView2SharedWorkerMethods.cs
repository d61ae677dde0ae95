/*
 * Holds one Destroying EventSource per projected CoreWebView2SharedWorker object, in a static
 * table created lazily on first read. Get_Destroying2 finds the object's source or creates one
 * tied to the native add_Destroying and remove_Destroying vtable slots.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Windows.Foundation;
using global::Microsoft.Web.WebView2.Core;

#pragma warning disable 0169 // The field 'xxx' is never used
#pragma warning disable 0649 // Field 'xxx' is never assigned to, and will always have its default value

namespace ABI.Microsoft.Web.WebView2.Core
{
    internal static class ICoreWebView2SharedWorkerMethods
    {
        /// <summary>
        /// Read from the projected ICoreWebView2SharedWorker type's Type.GUID.
        /// </summary>
        internal static global::System.Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2SharedWorker).GUID;
        /// <summary>
        /// Null until the first read of _Destroying; keys are held weakly.
        /// </summary>
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2SharedWorker, object>>> _Destroying_;
        /// <summary>
        /// Stores a new table only while the field is null and otherwise returns the one already
        /// stored, so all callers share a single table.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2SharedWorker, object>>> MakeDestroyingTable() => 
            global::System.Threading.Interlocked.CompareExchange(ref _Destroying_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2SharedWorker, object>>>(), null) ?? _Destroying_;
        /// <summary>
        /// Reads the field and calls the creator only while no table has been stored.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2SharedWorker, object>>> _Destroying => _Destroying_ ?? MakeDestroyingTable();
        /// <summary>
        /// The factory runs only on a missing key, so each wrapper object gets exactly one
        /// Destroying source. That source is built with the _obj of the first call and is dropped
        /// once the object is collected.
        /// </summary>
        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2SharedWorker, object>> Get_Destroying2(global::WinRT.IObjectReference _obj, object _thisObj) { return _Destroying.GetValue(_thisObj, (key) => new ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2SharedWorker, object>>(_obj, new WinRT.Interop.delegate_EventSource_AddHandler(ABI.Microsoft.Web.WebView2.Core.CoreWebView2SharedWorker.Vftbl.add_Destroying), new WinRT.Interop.delegate_EventSource_RemoveHandler(ABI.Microsoft.Web.WebView2.Core.CoreWebView2SharedWorker.Vftbl.remove_Destroying))); }
    }
}
