/*
 * Gets and sets each field of a pointer-info object through one interface, with each property's
 * getter and setter in adjacent slots. The 28 properties fill slots 6 to 61 in alphabetical order.
 * Property k, counted from 0, has its getter at 6 + 2k and its setter at 7 + 2k, so PenTiltX, with
 * k = 12, sits at 30 and 31. Scalars cross as int, uint or ulong, and Point and Rect cross as
 * Windows.Foundation structs through the same generic Get and Set.
 */
using System;
using WinRT;

namespace ABI.Microsoft.Web.WebView2.Core
{
    internal static class ICoreWebView2PointerInfoMethods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfo).GUID;

        /// <summary>
        /// A signed int, while most scalar properties here are uint.
        /// </summary>
        internal static int get_ButtonChangeKind(IObjectReference _obj) => NativeCall.Get<int>(_obj, 6);

        internal static void set_ButtonChangeKind(IObjectReference _obj, int value) => NativeCall.Set(_obj, 7, value);

        /// <summary>
        /// The Rect is read whole as one struct of four floats, X, Y, Width and Height, from slot
        /// 8.
        /// </summary>
        internal static global::Windows.Foundation.Rect get_DisplayRect(IObjectReference _obj) => NativeCall.Get<global::Windows.Foundation.Rect>(_obj, 8);

        /// <summary>
        /// The setter takes the struct by value. Slot 9 is the getter's slot plus one, as in every
        /// pair below.
        /// </summary>
        internal static void set_DisplayRect(IObjectReference _obj, global::Windows.Foundation.Rect value) => NativeCall.Set(_obj, 9, value);

        internal static uint get_FrameId(IObjectReference _obj) => NativeCall.Get<uint>(_obj, 10);

        internal static void set_FrameId(IObjectReference _obj, uint value) => NativeCall.Set(_obj, 11, value);

        /// <summary>
        /// The plain and Raw location getters sit at 12 and 14 with the same Point type, so
        /// swapping their numbers would still compile.
        /// </summary>
        internal static global::Windows.Foundation.Point get_HimetricLocation(IObjectReference _obj) => NativeCall.Get<global::Windows.Foundation.Point>(_obj, 12);

        internal static void set_HimetricLocation(IObjectReference _obj, global::Windows.Foundation.Point value) => NativeCall.Set(_obj, 13, value);

        internal static global::Windows.Foundation.Point get_HimetricLocationRaw(IObjectReference _obj) => NativeCall.Get<global::Windows.Foundation.Point>(_obj, 14);

        internal static void set_HimetricLocationRaw(IObjectReference _obj, global::Windows.Foundation.Point value) => NativeCall.Set(_obj, 15, value);

        /// <summary>
        /// Getter 16 and setter 17, which is k = 5 in the 6 + 2k rule.
        /// </summary>
        internal static uint get_HistoryCount(IObjectReference _obj) => NativeCall.Get<uint>(_obj, 16);

        internal static void set_HistoryCount(IObjectReference _obj, uint value) => NativeCall.Set(_obj, 17, value);

        /// <summary>
        /// InputData is signed and crosses as its raw int.
        /// </summary>
        internal static int get_InputData(IObjectReference _obj) => NativeCall.Get<int>(_obj, 18);

        internal static void set_InputData(IObjectReference _obj, int value) => NativeCall.Set(_obj, 19, value);

        /// <summary>
        /// KeyStates and the flag and mask values after it are plain uint here; this class does no
        /// enum or bit decoding.
        /// </summary>
        internal static uint get_KeyStates(IObjectReference _obj) => NativeCall.Get<uint>(_obj, 20);

        internal static void set_KeyStates(IObjectReference _obj, uint value) => NativeCall.Set(_obj, 21, value);

        internal static uint get_PenFlags(IObjectReference _obj) => NativeCall.Get<uint>(_obj, 22);

        internal static void set_PenFlags(IObjectReference _obj, uint value) => NativeCall.Set(_obj, 23, value);

        internal static uint get_PenMask(IObjectReference _obj) => NativeCall.Get<uint>(_obj, 24);

        internal static void set_PenMask(IObjectReference _obj, uint value) => NativeCall.Set(_obj, 25, value);

        internal static uint get_PenPressure(IObjectReference _obj) => NativeCall.Get<uint>(_obj, 26);

        internal static void set_PenPressure(IObjectReference _obj, uint value) => NativeCall.Set(_obj, 27, value);

        internal static uint get_PenRotation(IObjectReference _obj) => NativeCall.Get<uint>(_obj, 28);

        internal static void set_PenRotation(IObjectReference _obj, uint value) => NativeCall.Set(_obj, 29, value);

        /// <summary>
        /// PenTiltX and PenTiltY are the two signed pen values, at 30/31 and 32/33, so negative
        /// numbers reach native code unchanged.
        /// </summary>
        internal static int get_PenTiltX(IObjectReference _obj) => NativeCall.Get<int>(_obj, 30);

        internal static void set_PenTiltX(IObjectReference _obj, int value) => NativeCall.Set(_obj, 31, value);

        internal static int get_PenTiltY(IObjectReference _obj) => NativeCall.Get<int>(_obj, 32);

        internal static void set_PenTiltY(IObjectReference _obj, int value) => NativeCall.Set(_obj, 33, value);

        /// <summary>
        /// The only 64-bit field, k = 14, so slots 34 and 35. Reading it as a smaller type would
        /// take the wrong number of bytes.
        /// </summary>
        internal static ulong get_PerformanceCount(IObjectReference _obj) => NativeCall.Get<ulong>(_obj, 34);

        internal static void set_PerformanceCount(IObjectReference _obj, ulong value) => NativeCall.Set(_obj, 35, value);

        /// <summary>
        /// PixelLocation and PixelLocationRaw, like the Himetric pair, share the Point type, at 36
        /// and 38.
        /// </summary>
        internal static global::Windows.Foundation.Point get_PixelLocation(IObjectReference _obj) => NativeCall.Get<global::Windows.Foundation.Point>(_obj, 36);

        internal static void set_PixelLocation(IObjectReference _obj, global::Windows.Foundation.Point value) => NativeCall.Set(_obj, 37, value);

        internal static global::Windows.Foundation.Point get_PixelLocationRaw(IObjectReference _obj) => NativeCall.Get<global::Windows.Foundation.Point>(_obj, 38);

        internal static void set_PixelLocationRaw(IObjectReference _obj, global::Windows.Foundation.Point value) => NativeCall.Set(_obj, 39, value);

        /// <summary>
        /// A Rect again, at 40/41, between the pixel points and the pointer flags.
        /// </summary>
        internal static global::Windows.Foundation.Rect get_PointerDeviceRect(IObjectReference _obj) => NativeCall.Get<global::Windows.Foundation.Rect>(_obj, 40);

        internal static void set_PointerDeviceRect(IObjectReference _obj, global::Windows.Foundation.Rect value) => NativeCall.Set(_obj, 41, value);

        internal static uint get_PointerFlags(IObjectReference _obj) => NativeCall.Get<uint>(_obj, 42);

        internal static void set_PointerFlags(IObjectReference _obj, uint value) => NativeCall.Set(_obj, 43, value);

        internal static uint get_PointerId(IObjectReference _obj) => NativeCall.Get<uint>(_obj, 44);

        internal static void set_PointerId(IObjectReference _obj, uint value) => NativeCall.Set(_obj, 45, value);

        internal static uint get_PointerKind(IObjectReference _obj) => NativeCall.Get<uint>(_obj, 46);

        internal static void set_PointerKind(IObjectReference _obj, uint value) => NativeCall.Set(_obj, 47, value);

        /// <summary>
        /// Time is a uint at 48/49 and is not converted to a managed time type.
        /// </summary>
        internal static uint get_Time(IObjectReference _obj) => NativeCall.Get<uint>(_obj, 48);

        internal static void set_Time(IObjectReference _obj, uint value) => NativeCall.Set(_obj, 49, value);

        /// <summary>
        /// TouchContact and TouchContactRaw repeat the plain-and-Raw layout with Rect at 50 and 52.
        /// </summary>
        internal static global::Windows.Foundation.Rect get_TouchContact(IObjectReference _obj) => NativeCall.Get<global::Windows.Foundation.Rect>(_obj, 50);

        internal static void set_TouchContact(IObjectReference _obj, global::Windows.Foundation.Rect value) => NativeCall.Set(_obj, 51, value);

        internal static global::Windows.Foundation.Rect get_TouchContactRaw(IObjectReference _obj) => NativeCall.Get<global::Windows.Foundation.Rect>(_obj, 52);

        internal static void set_TouchContactRaw(IObjectReference _obj, global::Windows.Foundation.Rect value) => NativeCall.Set(_obj, 53, value);

        internal static uint get_TouchFlags(IObjectReference _obj) => NativeCall.Get<uint>(_obj, 54);

        internal static void set_TouchFlags(IObjectReference _obj, uint value) => NativeCall.Set(_obj, 55, value);

        internal static uint get_TouchMask(IObjectReference _obj) => NativeCall.Get<uint>(_obj, 56);

        internal static void set_TouchMask(IObjectReference _obj, uint value) => NativeCall.Set(_obj, 57, value);

        internal static uint get_TouchOrientation(IObjectReference _obj) => NativeCall.Get<uint>(_obj, 58);

        internal static void set_TouchOrientation(IObjectReference _obj, uint value) => NativeCall.Set(_obj, 59, value);

        /// <summary>
        /// The last pair, k = 27: getter at 6 + 54 = 60 and setter at 61, the highest slot in this
        /// class.
        /// </summary>
        internal static uint get_TouchPressure(IObjectReference _obj) => NativeCall.Get<uint>(_obj, 60);

        internal static void set_TouchPressure(IObjectReference _obj, uint value) => NativeCall.Set(_obj, 61, value);
    }
}
