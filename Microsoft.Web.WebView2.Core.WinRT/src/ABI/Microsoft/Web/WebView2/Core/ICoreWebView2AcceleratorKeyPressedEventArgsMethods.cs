/*
 * Reads and writes the accelerator-key event args through numbered native slots on two interfaces,
 * each with its own IID. The base interface uses slots 6 to 11 and the ...2 interface uses 6 and
 * 7.
 */
using System;
using WinRT;

namespace ABI.Microsoft.Web.WebView2.Core
{
    internal static class ICoreWebView2AcceleratorKeyPressedEventArgsMethods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2AcceleratorKeyPressedEventArgs).GUID;

        internal static global::Microsoft.Web.WebView2.Core.CoreWebView2KeyEventKind get_KeyEventKind(IObjectReference _obj) => NativeCall.Get<global::Microsoft.Web.WebView2.Core.CoreWebView2KeyEventKind>(_obj, 6);

        /// <summary>
        /// The LParam comes across as a raw signed 32-bit int and is returned without being split
        /// into fields.
        /// </summary>
        internal static int get_KeyEventLParam(IObjectReference _obj) => NativeCall.Get<int>(_obj, 7);

        internal static global::Microsoft.Web.WebView2.Core.CoreWebView2PhysicalKeyStatus get_PhysicalKeyStatus(IObjectReference _obj) => NativeCall.Get<global::Microsoft.Web.WebView2.Core.CoreWebView2PhysicalKeyStatus>(_obj, 8);

        /// <summary>
        /// The Handled getter and setter sit in adjacent slots, 9 then 10.
        /// </summary>
        internal static bool get_Handled(IObjectReference _obj) => NativeCall.GetBool(_obj, 9);

        internal static void set_Handled(IObjectReference _obj, bool value) => NativeCall.SetBool(_obj, 10, value);

        internal static uint get_VirtualKey(IObjectReference _obj) => NativeCall.Get<uint>(_obj, 11);
    }

    internal static class ICoreWebView2AcceleratorKeyPressedEventArgs2Methods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2AcceleratorKeyPressedEventArgs2).GUID;

        /// <summary>
        /// Counted from 6 again on the ...2 interface, so _obj must reference that interface.
        /// </summary>
        internal static bool get_IsBrowserAcceleratorKeyEnabled(IObjectReference _obj) => NativeCall.GetBool(_obj, 6);

        internal static void set_IsBrowserAcceleratorKeyEnabled(IObjectReference _obj, bool value) => NativeCall.SetBool(_obj, 7, value);
    }
}
