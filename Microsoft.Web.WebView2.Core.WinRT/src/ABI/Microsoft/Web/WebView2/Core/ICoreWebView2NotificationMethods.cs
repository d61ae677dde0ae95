/*
 * Keeps one CloseRequested EventSource per projected CoreWebView2Notification object, creating it
 * on first request and returning the same one afterwards. The static table behind it is created
 * lazily on first read, and concurrent first readers settle on a single table through a
 * compare-and-swap. Get_CloseRequested2 is the entry point: it looks up the caller's object in
 * that table and, if absent, builds an EventSource wired to the native add_CloseRequested and
 * remove_CloseRequested vtable slots.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Windows.Foundation;
using global::Microsoft.Web.WebView2.Core;

#pragma warning disable 0169 // The field 'xxx' is never used
#pragma warning disable 0649 // Field 'xxx' is never assigned to, and will always have its default value

namespace ABI.Microsoft.Web.WebView2.Core
{
    internal static class ICoreWebView2NotificationMethods
    {
        /// <summary>
        /// Taken from the projected interface type's Type.GUID rather than held as a constant.
        /// </summary>
        internal static global::System.Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2Notification).GUID;
        /// <summary>
        /// Stays null until _CloseRequested is first read; it is written only through
        /// MakeCloseRequestedTable.
        /// </summary>
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Notification, object>>> _CloseRequested_;
        /// <summary>
        /// CompareExchange stores the new table only while the field is null and returns the prior
        /// value. If two threads race, the one that gets null back returns the field, now its own
        /// table; the other gets that table back and its own is dropped.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Notification, object>>> MakeCloseRequestedTable() => 
            global::System.Threading.Interlocked.CompareExchange(ref _CloseRequested_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Notification, object>>>(), null) ?? _CloseRequested_;
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Notification, object>>> _CloseRequested => _CloseRequested_ ?? MakeCloseRequestedTable();
        /// <summary>
        /// The table holds _thisObj weakly, so the entry and its EventSource go once that object is
        /// collected. The factory runs only when no entry exists, so later calls for the same
        /// object get the first EventSource, built with the first call's _obj.
        /// </summary>
        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Notification, object>> Get_CloseRequested2(global::WinRT.IObjectReference _obj, object _thisObj) { return _CloseRequested.GetValue(_thisObj, (key) => new ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Notification, object>>(_obj, new WinRT.Interop.delegate_EventSource_AddHandler(ABI.Microsoft.Web.WebView2.Core.CoreWebView2Notification.Vftbl.add_CloseRequested), new WinRT.Interop.delegate_EventSource_RemoveHandler(ABI.Microsoft.Web.WebView2.Core.CoreWebView2Notification.Vftbl.remove_CloseRequested))); }
    }
}
