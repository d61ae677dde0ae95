/*
 * Covers permission-request args over three interfaces. The base interface has slots 6 to 11: the
 * URI, kind, user-initiated flag, state and a deferral. The ...2 interface has Handled and the
 * ...3 interface has SavesInProfile, each at 6 and 7.
 */
using System;
using WinRT;

namespace ABI.Microsoft.Web.WebView2.Core
{
    internal static class ICoreWebView2PermissionRequestedEventArgsMethods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2PermissionRequestedEventArgs).GUID;

        internal static string get_Uri(IObjectReference _obj) => NativeCall.GetString(_obj, 6);

        internal static global::Microsoft.Web.WebView2.Core.CoreWebView2PermissionKind get_PermissionKind(IObjectReference _obj) => NativeCall.Get<global::Microsoft.Web.WebView2.Core.CoreWebView2PermissionKind>(_obj, 7);

        internal static bool get_IsUserInitiated(IObjectReference _obj) => NativeCall.GetBool(_obj, 8);

        internal static global::Microsoft.Web.WebView2.Core.CoreWebView2PermissionState get_State(IObjectReference _obj) => NativeCall.Get<global::Microsoft.Web.WebView2.Core.CoreWebView2PermissionState>(_obj, 9);

        /// <summary>
        /// The one non-bool setter here, writing the enum through the generic NativeCall.Set
        /// instead of SetBool.
        /// </summary>
        internal static void set_State(IObjectReference _obj, global::Microsoft.Web.WebView2.Core.CoreWebView2PermissionState value) => NativeCall.Set(_obj, 10, value);

        internal static global::Windows.Foundation.Deferral GetDeferral(IObjectReference _obj) => NativeCall.GetObject<global::Windows.Foundation.Deferral>(_obj, 11);
    }

    internal static class ICoreWebView2PermissionRequestedEventArgs2Methods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2PermissionRequestedEventArgs2).GUID;

        /// <summary>
        /// Counted from 6 on the ...2 interface; the base interface class above has no Handled.
        /// </summary>
        internal static bool get_Handled(IObjectReference _obj) => NativeCall.GetBool(_obj, 6);

        internal static void set_Handled(IObjectReference _obj, bool value) => NativeCall.SetBool(_obj, 7, value);
    }

    internal static class ICoreWebView2PermissionRequestedEventArgs3Methods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2PermissionRequestedEventArgs3).GUID;

        /// <summary>
        /// The same getter-then-setter pair as Handled, on a third interface with its own IID.
        /// </summary>
        internal static bool get_SavesInProfile(IObjectReference _obj) => NativeCall.GetBool(_obj, 6);

        internal static void set_SavesInProfile(IObjectReference _obj, bool value) => NativeCall.SetBool(_obj, 7, value);
    }
}
