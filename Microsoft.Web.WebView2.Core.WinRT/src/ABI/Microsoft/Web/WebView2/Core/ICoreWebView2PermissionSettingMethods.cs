/*
 * Reads the kind, origin and state of a stored permission setting from slots 6 to 8; this
 * interface has no setters.
 */
using System;
using WinRT;

namespace ABI.Microsoft.Web.WebView2.Core
{
    internal static class ICoreWebView2PermissionSettingMethods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2PermissionSetting).GUID;

        /// <summary>
        /// Uses the same CoreWebView2PermissionKind enum that the permission-requested args read at
        /// their slot 7.
        /// </summary>
        internal static global::Microsoft.Web.WebView2.Core.CoreWebView2PermissionKind get_PermissionKind(IObjectReference _obj) => NativeCall.Get<global::Microsoft.Web.WebView2.Core.CoreWebView2PermissionKind>(_obj, 6);

        internal static string get_PermissionOrigin(IObjectReference _obj) => NativeCall.GetString(_obj, 7);

        internal static global::Microsoft.Web.WebView2.Core.CoreWebView2PermissionState get_PermissionState(IObjectReference _obj) => NativeCall.Get<global::Microsoft.Web.WebView2.Core.CoreWebView2PermissionState>(_obj, 8);
    }
}
