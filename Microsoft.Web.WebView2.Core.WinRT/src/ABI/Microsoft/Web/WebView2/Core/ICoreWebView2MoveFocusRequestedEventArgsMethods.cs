/*
 * Reads the focus-move reason and reads or writes Handled on the args type named by the
 * controller's MoveFocusRequested closure.
 */
using System;
using WinRT;

namespace ABI.Microsoft.Web.WebView2.Core
{
    internal static class ICoreWebView2MoveFocusRequestedEventArgsMethods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2MoveFocusRequestedEventArgs).GUID;

        internal static global::Microsoft.Web.WebView2.Core.CoreWebView2MoveFocusReason get_Reason(IObjectReference _obj) => NativeCall.Get<global::Microsoft.Web.WebView2.Core.CoreWebView2MoveFocusReason>(_obj, 6);

        /// <summary>
        /// The Handled getter and setter, at 7 and 8, follow the reason at 6.
        /// </summary>
        internal static bool get_Handled(IObjectReference _obj) => NativeCall.GetBool(_obj, 7);

        internal static void set_Handled(IObjectReference _obj, bool value) => NativeCall.SetBool(_obj, 8, value);
    }
}
