/*
 * Declares, in one nested Vftbl class per type, the native add and remove delegates for
 * notification, profile and worker events as static readonly fields made by NativeCall from a slot
 * number. ICoreWebView2NotificationMethods.Get_CloseRequested2 wraps the CoreWebView2Notification
 * pair in new delegates for its EventSource. In every class here the events start at slot 6, the
 * first slot after the inherited IUnknown and IInspectable methods, and each add is followed by
 * its remove.
 */
using ABI.WinRT.Interop;

namespace ABI.Microsoft.Web.WebView2.Core
{
    // The native add and remove of the events that the event-source getters name, by their slots in
    // the interface that declares each event.
    internal static class CoreWebView2Notification
    {
        /// <summary>
        /// The fields are set when this nested class is initialized, before its first use, so each
        /// delegate is built once and then shared.
        /// </summary>
        internal static class Vftbl
        {
            internal static readonly delegate_EventSource_AddHandler add_CloseRequested = NativeCall.AddHandler(6);
            internal static readonly delegate_EventSource_RemoveHandler remove_CloseRequested = NativeCall.RemoveHandler(7);
        }
    }

    internal static class CoreWebView2Profile
    {
        internal static class Vftbl
        {
            /// <summary>
            /// The only event pair on this type, at 6 and 7.
            /// </summary>
            internal static readonly delegate_EventSource_AddHandler add_Deleted = NativeCall.AddHandler(6);
            internal static readonly delegate_EventSource_RemoveHandler remove_Deleted = NativeCall.RemoveHandler(7);
        }
    }

    internal static class CoreWebView2ServiceWorker
    {
        internal static class Vftbl
        {
            internal static readonly delegate_EventSource_AddHandler add_Destroying = NativeCall.AddHandler(6);
            internal static readonly delegate_EventSource_RemoveHandler remove_Destroying = NativeCall.RemoveHandler(7);
            /// <summary>
            /// A second event on the same interface goes on at 8 and 9, right after the Destroying
            /// pair.
            /// </summary>
            internal static readonly delegate_EventSource_AddHandler add_WebMessageReceived = NativeCall.AddHandler(8);
            internal static readonly delegate_EventSource_RemoveHandler remove_WebMessageReceived = NativeCall.RemoveHandler(9);
        }
    }

    internal static class CoreWebView2ServiceWorkerManager
    {
        internal static class Vftbl
        {
            internal static readonly delegate_EventSource_AddHandler add_ServiceWorkerRegistered = NativeCall.AddHandler(6);
            internal static readonly delegate_EventSource_RemoveHandler remove_ServiceWorkerRegistered = NativeCall.RemoveHandler(7);
        }
    }

    internal static class CoreWebView2ServiceWorkerRegistration
    {
        internal static class Vftbl
        {
            internal static readonly delegate_EventSource_AddHandler add_ServiceWorkerActivated = NativeCall.AddHandler(6);
            internal static readonly delegate_EventSource_RemoveHandler remove_ServiceWorkerActivated = NativeCall.RemoveHandler(7);
            /// <summary>
            /// Same layout as the service worker: two events, pairs 6/7 then 8/9.
            /// </summary>
            internal static readonly delegate_EventSource_AddHandler add_Unregistering = NativeCall.AddHandler(8);
            internal static readonly delegate_EventSource_RemoveHandler remove_Unregistering = NativeCall.RemoveHandler(9);
        }
    }

    internal static class CoreWebView2SharedWorker
    {
        internal static class Vftbl
        {
            /// <summary>
            /// It reuses the field name add_Destroying from CoreWebView2ServiceWorker, but sits in
            /// a separate nested class, so the two do not clash.
            /// </summary>
            internal static readonly delegate_EventSource_AddHandler add_Destroying = NativeCall.AddHandler(6);
            internal static readonly delegate_EventSource_RemoveHandler remove_Destroying = NativeCall.RemoveHandler(7);
        }
    }

    internal static class CoreWebView2SharedWorkerManager
    {
        internal static class Vftbl
        {
            internal static readonly delegate_EventSource_AddHandler add_SharedWorkerCreated = NativeCall.AddHandler(6);
            internal static readonly delegate_EventSource_RemoveHandler remove_SharedWorkerCreated = NativeCall.RemoveHandler(7);
        }
    }
}
