/*
 * Holds per-object EventSources for the two events of a projected CoreWebView2ServiceWorker:
 * Destroying, with plain object arguments, and WebMessageReceived, with
 * CoreWebView2WebMessageReceivedEventArgs. Each event has its own lazily created static table, its
 * own compare-and-swap creator and its own getter, and the two never share state. A getter looks
 * up the wrapper object in its table. On a miss, it makes an EventSource tied to that event's
 * native add and remove vtable slots. Asking for one event's source does not create the other
 * event's table.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Windows.Foundation;
using global::Microsoft.Web.WebView2.Core;

#pragma warning disable 0169 // The field 'xxx' is never used
#pragma warning disable 0649 // Field 'xxx' is never assigned to, and will always have its default value

namespace ABI.Microsoft.Web.WebView2.Core
{
    internal static class ICoreWebView2ServiceWorkerMethods
    {
        /// <summary>
        /// Reads the GUID from the projected ICoreWebView2ServiceWorker type rather than storing a
        /// literal.
        /// </summary>
        internal static global::System.Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2ServiceWorker).GUID;
        /// <summary>
        /// Destroying sources keyed by wrapper object; null until first read.
        /// </summary>
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorker, object>>> _Destroying_;
        /// <summary>
        /// WebMessageReceived sources keyed by wrapper object; filled separately from the
        /// Destroying table.
        /// </summary>
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorker, global::Microsoft.Web.WebView2.Core.CoreWebView2WebMessageReceivedEventArgs>>> _WebMessageReceived_;
        /// <summary>
        /// Installs a fresh table only if the field is still null. A caller that loses a race
        /// returns the winner's table and discards its own.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorker, object>>> MakeDestroyingTable() => 
            global::System.Threading.Interlocked.CompareExchange(ref _Destroying_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorker, object>>>(), null) ?? _Destroying_;
        /// <summary>
        /// Reads the field and falls back to MakeDestroyingTable only while it is null.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorker, object>>> _Destroying => _Destroying_ ?? MakeDestroyingTable();
        /// <summary>
        /// Returns the existing Destroying source for _thisObj, or creates one with add_Destroying
        /// and remove_Destroying. Entries are weak, so collecting _thisObj drops its source.
        /// </summary>
        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorker, object>> Get_Destroying2(global::WinRT.IObjectReference _obj, object _thisObj) { return _Destroying.GetValue(_thisObj, (key) => new ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorker, object>>(_obj, new WinRT.Interop.delegate_EventSource_AddHandler(ABI.Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorker.Vftbl.add_Destroying), new WinRT.Interop.delegate_EventSource_RemoveHandler(ABI.Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorker.Vftbl.remove_Destroying))); }
        /// <summary>
        /// Same publish-once step as MakeDestroyingTable, applied to the WebMessageReceived field.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorker, global::Microsoft.Web.WebView2.Core.CoreWebView2WebMessageReceivedEventArgs>>> MakeWebMessageReceivedTable() => 
            global::System.Threading.Interlocked.CompareExchange(ref _WebMessageReceived_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorker, global::Microsoft.Web.WebView2.Core.CoreWebView2WebMessageReceivedEventArgs>>>(), null) ?? _WebMessageReceived_;
        /// <summary>
        /// Fast path reads the field; the creator runs only before a table exists.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorker, global::Microsoft.Web.WebView2.Core.CoreWebView2WebMessageReceivedEventArgs>>> _WebMessageReceived => _WebMessageReceived_ ?? MakeWebMessageReceivedTable();
        /// <summary>
        /// Looks up or creates the WebMessageReceived source for _thisObj. Only the first call for
        /// an object builds the source, using that call's _obj and the add_WebMessageReceived and
        /// remove_WebMessageReceived slots.
        /// </summary>
        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorker, global::Microsoft.Web.WebView2.Core.CoreWebView2WebMessageReceivedEventArgs>> Get_WebMessageReceived2(global::WinRT.IObjectReference _obj, object _thisObj) { return _WebMessageReceived.GetValue(_thisObj, (key) => new ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorker, global::Microsoft.Web.WebView2.Core.CoreWebView2WebMessageReceivedEventArgs>>(_obj, new WinRT.Interop.delegate_EventSource_AddHandler(ABI.Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorker.Vftbl.add_WebMessageReceived), new WinRT.Interop.delegate_EventSource_RemoveHandler(ABI.Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorker.Vftbl.remove_WebMessageReceived))); }
    }
}
