/*
 * On notification-received args, reads the sender origin and the notification, reads or writes
 * Handled, and gets a deferral, at slots 6 to 10.
 */
using System;
using WinRT;

namespace ABI.Microsoft.Web.WebView2.Core
{
    internal static class ICoreWebView2NotificationReceivedEventArgsMethods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2NotificationReceivedEventArgs).GUID;

        internal static string get_SenderOrigin(IObjectReference _obj) => NativeCall.GetString(_obj, 6);

        /// <summary>
        /// Returns the projected CoreWebView2Notification, whose CloseRequested event is wired
        /// through the CoreWebView2Notification.Vftbl delegates.
        /// </summary>
        internal static global::Microsoft.Web.WebView2.Core.CoreWebView2Notification get_Notification(IObjectReference _obj) => NativeCall.GetObject<global::Microsoft.Web.WebView2.Core.CoreWebView2Notification>(_obj, 7);

        internal static bool get_Handled(IObjectReference _obj) => NativeCall.GetBool(_obj, 8);

        internal static void set_Handled(IObjectReference _obj, bool value) => NativeCall.SetBool(_obj, 9, value);

        internal static global::Windows.Foundation.Deferral GetDeferral(IObjectReference _obj) => NativeCall.GetObject<global::Windows.Foundation.Deferral>(_obj, 10);
    }
}
