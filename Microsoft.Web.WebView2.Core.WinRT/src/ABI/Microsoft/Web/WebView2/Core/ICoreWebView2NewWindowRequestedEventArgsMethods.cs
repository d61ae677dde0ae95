/*
 * Reads and writes new-window-request args over three interfaces. The base interface has slots 6
 * to 13: the URI, the NewWindow object, Handled, the user-initiated flag, a deferral and the
 * window features. The ...2 interface has the name and the ...3 interface the source frame info.
 */
using System;
using WinRT;

namespace ABI.Microsoft.Web.WebView2.Core
{
    internal static class ICoreWebView2NewWindowRequestedEventArgsMethods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2NewWindowRequestedEventArgs).GUID;

        internal static string get_Uri(IObjectReference _obj) => NativeCall.GetString(_obj, 6);

        internal static global::Microsoft.Web.WebView2.Core.CoreWebView2 get_NewWindow(IObjectReference _obj) => NativeCall.GetObject<global::Microsoft.Web.WebView2.Core.CoreWebView2>(_obj, 7);

        /// <summary>
        /// Passes a projected CoreWebView2 to slot 8 through SetObject, the only object setter in
        /// this file.
        /// </summary>
        internal static void set_NewWindow(IObjectReference _obj, global::Microsoft.Web.WebView2.Core.CoreWebView2 value) => NativeCall.SetObject(_obj, 8, value);

        internal static bool get_Handled(IObjectReference _obj) => NativeCall.GetBool(_obj, 9);

        internal static void set_Handled(IObjectReference _obj, bool value) => NativeCall.SetBool(_obj, 10, value);

        internal static bool get_IsUserInitiated(IObjectReference _obj) => NativeCall.GetBool(_obj, 11);

        /// <summary>
        /// GetDeferral at 12 comes before get_WindowFeatures at 13, so slot order follows the
        /// native interface, not the grouping of getters and setters.
        /// </summary>
        internal static global::Windows.Foundation.Deferral GetDeferral(IObjectReference _obj) => NativeCall.GetObject<global::Windows.Foundation.Deferral>(_obj, 12);

        internal static global::Microsoft.Web.WebView2.Core.CoreWebView2WindowFeatures get_WindowFeatures(IObjectReference _obj) => NativeCall.GetObject<global::Microsoft.Web.WebView2.Core.CoreWebView2WindowFeatures>(_obj, 13);
    }

    internal static class ICoreWebView2NewWindowRequestedEventArgs2Methods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2NewWindowRequestedEventArgs2).GUID;

        /// <summary>
        /// Slot 6 of the ...2 interface, not slot 14 of the base one.
        /// </summary>
        internal static string get_Name(IObjectReference _obj) => NativeCall.GetString(_obj, 6);
    }

    internal static class ICoreWebView2NewWindowRequestedEventArgs3Methods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2NewWindowRequestedEventArgs3).GUID;

        internal static global::Microsoft.Web.WebView2.Core.CoreWebView2FrameInfo get_OriginalSourceFrameInfo(IObjectReference _obj) => NativeCall.GetObject<global::Microsoft.Web.WebView2.Core.CoreWebView2FrameInfo>(_obj, 6);
    }
}
