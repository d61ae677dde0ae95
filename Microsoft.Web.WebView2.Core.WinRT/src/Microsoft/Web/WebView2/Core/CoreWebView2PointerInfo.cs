/*
 * Wraps a native pointer-input record and exposes all of its fields as read-write properties. Each
 * get and set is forwarded at once to the native object through the interface reference taken in
 * the constructor. The wrapper stores none of the values itself, so every read asks the native
 * object again and every write goes straight to it. Identity, equality and hashing rest on the
 * native interface pointer, and two lazily created dictionaries back the runtime's interface cache
 * and per-type data. Instances come from FromAbi or the internal constructor, and GetInterface
 * forwards COM queries to the native object except for IInspectable.
 */
#pragma warning disable 0169 // The field 'xxx' is never used
#pragma warning disable 0649 // Field 'xxx' is never assigned to, and will always have its default value 'yyy'
#pragma warning disable 0414
namespace Microsoft.Web.WebView2.Core
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2PointerInfo))]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2PointerInfoRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfo))]
    public sealed class CoreWebView2PointerInfo : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<CoreWebView2PointerInfo>
    {
        /// <summary>
        /// Assigned once in the constructor and never replaced. Every accessor below passes it to
        /// the ABI method, so all reads and writes target the same native interface.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Null until first requested. volatile ensures a dictionary stored by one thread is seen
        /// by later reads on other threads without a lock.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// Native pointer used as this wrapper's identity; when _inner is null it is taken from the
        /// NativeObject view instead.
        /// </summary>
        unsafe private global::System.IntPtr ThisPtr
        {
           get {
               if (_inner is not null) {
                   return _inner.ThisPtr; 
               }
               return ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
           }
        }
        /// <summary>
        /// Alias for _inner used by every accessor below, so they all share one interface
        /// reference.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo => _inner;
        /// <summary>
        /// IntPtr.Zero becomes null instead of a wrapper. Any non-zero pointer goes to the runtime
        /// marshaler, which supplies the managed object.
        /// </summary>
        public static global::Microsoft.Web.WebView2.Core.CoreWebView2PointerInfo FromAbi(global::System.IntPtr thisPtr) => thisPtr == global::System.IntPtr.Zero ? default : global::WinRT.MarshalInspectable<global::Microsoft.Web.WebView2.Core.CoreWebView2PointerInfo>.FromAbi(thisPtr);

        /// <summary>
        /// The As call queries objRef for the pointer-info interface and stores the resulting
        /// reference, not objRef itself.
        /// </summary>
        internal CoreWebView2PointerInfo(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.IID);
        /// <summary>
        /// Compares native pointers, treating null as IntPtr.Zero. null == null is true, and null
        /// == a wrapper with a non-zero pointer is false. Two wrappers over one native pointer are
        /// equal, while two records holding identical field values but different native pointers
        /// are not.
        /// </summary>
        public static bool operator ==(CoreWebView2PointerInfo x, CoreWebView2PointerInfo y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(CoreWebView2PointerInfo x, CoreWebView2PointerInfo y) => !(x == y);
        public bool Equals(CoreWebView2PointerInfo other) => this == other;
        public override bool Equals(object obj) => obj is CoreWebView2PointerInfo o && this == o;
        /// <summary>
        /// Hashes the same pointer that == compares, so wrappers that are equal always produce the
        /// same hash code.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // CompareExchange stores the new dictionary only while the field is null. A thread
            // that loses the race drops its dictionary and returns the stored one, so every caller
            // ends up with the same instance.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        /// <summary>
        /// The null check skips allocation once the cache exists, so only callers that arrive
        /// before it is stored reach MakeQueryInterfaceCache.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Getter and setter are separate native calls with nothing held on the managed side; a
        /// value set here is read back only as the native object reports it.
        /// </summary>
        public int ButtonChangeKind
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_ButtonChangeKind(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_ButtonChangeKind(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        /// <summary>
        /// Rect is a struct, so the getter hands back a copy. To change one field, read the value
        /// into a local, modify it and assign the whole Rect back, which costs one native get and
        /// one native set.
        /// </summary>
        public global::Windows.Foundation.Rect DisplayRect
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_DisplayRect(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_DisplayRect(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        /// <summary>
        /// uint values cross to the native setter unchanged; the wrapper adds no range check.
        /// </summary>
        public uint FrameId
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_FrameId(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_FrameId(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        /// <summary>
        /// The Point returned here is a copy, just like a Rect. Editing its X or Y changes nothing
        /// natively until the whole Point is assigned back through the setter.
        /// </summary>
        public global::Windows.Foundation.Point HimetricLocation
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_HimetricLocation(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_HimetricLocation(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        /// <summary>
        /// A separate native property from HimetricLocation; setting one does nothing to the other
        /// on the managed side.
        /// </summary>
        public global::Windows.Foundation.Point HimetricLocationRaw
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_HimetricLocationRaw(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_HimetricLocationRaw(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        /// <summary>
        /// Stored natively as given. The wrapper does not compare it with any other property, so it
        /// can be set independently of the rest of the record.
        /// </summary>
        public uint HistoryCount
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_HistoryCount(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_HistoryCount(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        /// <summary>
        /// Signed int passed through as is, negative values included.
        /// </summary>
        public int InputData
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_InputData(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_InputData(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        /// <summary>
        /// Like the other uint flag and mask properties below, the value is handed to the native
        /// setter whole; no bits are masked, combined or checked here.
        /// </summary>
        public uint KeyStates
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_KeyStates(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_KeyStates(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        public uint PenFlags
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_PenFlags(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_PenFlags(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        public uint PenMask
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_PenMask(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_PenMask(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        /// <summary>
        /// Each write replaces the whole native value; there is no partial or incremental update
        /// from the managed side.
        /// </summary>
        public uint PenPressure
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_PenPressure(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_PenPressure(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        public uint PenRotation
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_PenRotation(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_PenRotation(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        /// <summary>
        /// Signed, unlike most neighbouring properties, so negative values reach the native object
        /// unchanged. The same holds for PenTiltY.
        /// </summary>
        public int PenTiltX
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_PenTiltX(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_PenTiltX(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        public int PenTiltY
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_PenTiltY(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_PenTiltY(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        /// <summary>
        /// The only 64-bit property here; the full ulong range is passed through without
        /// conversion.
        /// </summary>
        public ulong PerformanceCount
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_PerformanceCount(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_PerformanceCount(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        /// <summary>
        /// Point copy semantics apply: a modified local Point must be assigned back to take effect.
        /// </summary>
        public global::Windows.Foundation.Point PixelLocation
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_PixelLocation(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_PixelLocation(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        /// <summary>
        /// Independent native property from PixelLocation; the wrapper never derives one from the
        /// other.
        /// </summary>
        public global::Windows.Foundation.Point PixelLocationRaw
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_PixelLocationRaw(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_PixelLocationRaw(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        /// <summary>
        /// Another Rect returned by copy, so it needs the same read, modify and assign-back pattern
        /// as DisplayRect.
        /// </summary>
        public global::Windows.Foundation.Rect PointerDeviceRect
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_PointerDeviceRect(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_PointerDeviceRect(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        public uint PointerFlags
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_PointerFlags(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_PointerFlags(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        /// <summary>
        /// uint passed through unchanged; the wrapper does not check it for uniqueness or validity.
        /// </summary>
        public uint PointerId
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_PointerId(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_PointerId(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        public uint PointerKind
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_PointerKind(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_PointerKind(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        /// <summary>
        /// 32-bit value handed to the native setter as is, with no conversion from or to any
        /// managed time type.
        /// </summary>
        public uint Time
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_Time(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_Time(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        /// <summary>
        /// Rect returned by copy; updating it takes one get and one set native call.
        /// </summary>
        public global::Windows.Foundation.Rect TouchContact
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_TouchContact(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_TouchContact(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        /// <summary>
        /// Kept separate from TouchContact on the native side; writing one does not update the
        /// other here.
        /// </summary>
        public global::Windows.Foundation.Rect TouchContactRaw
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_TouchContactRaw(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_TouchContactRaw(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        public uint TouchFlags
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_TouchFlags(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_TouchFlags(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        public uint TouchMask
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_TouchMask(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_TouchMask(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        public uint TouchOrientation
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_TouchOrientation(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_TouchOrientation(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        /// <summary>
        /// Last property of the record; like the rest, it reads and writes straight through to the
        /// native object.
        /// </summary>
        public uint TouchPressure
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.get_TouchPressure(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfoMethods.set_TouchPressure(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PointerInfo, value);
        }

        /// <summary>
        /// Always false, so IInspectable is the only interface kept from forwarding in
        /// GetInterface.
        /// </summary>
        private bool IsOverridableInterface(in global::System.Guid iid)
        {
            return false;
        }

        /// <summary>
        /// Called by the runtime when a COM query reaches this wrapper. ppv is cleared first, so it
        /// is zero on the early NotHandled return.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // Returning NotHandled for IInspectable leaves that interface to the runtime's own
            // implementation instead of the native object.
            if (this.IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // TryAs yields an HRESULT. Any value at or above zero means success: ppv then holds
            // the native object's pointer for the requested interface, and the call reports
            // Handled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            // A failing HRESULT falls through to NotHandled, so the runtime goes on with its
            // default interface lookup.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
