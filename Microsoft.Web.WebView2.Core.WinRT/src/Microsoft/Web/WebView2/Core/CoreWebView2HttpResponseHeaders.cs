/*
 * Wraps a native response-header object so managed code can append, test, read and enumerate
 * headers, with every call forwarded to the native object and no managed copy of the headers kept.
 * Named operations go through the headers interface held in _inner. Enumeration goes through a
 * second interface, the iterable of string pairs, which is queried from the same native object on
 * the first GetEnumerator call and then reused. Equality and hashing compare the raw native
 * pointer. That enumerable reference and the two dictionaries the WinRT runtime uses are created
 * lazily with compare-exchange, so concurrent first use publishes a single instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Threading;
using WinRT;

namespace Microsoft.Web.WebView2.Core
{
    using global::System.Runtime.InteropServices;

#nullable enable

    [global::WinRT.WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2HttpResponseHeaders))]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2HttpResponseHeadersRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2HttpResponseHeaders))]
    public sealed class CoreWebView2HttpResponseHeaders : global::System.Collections.Generic.IEnumerable<global::System.Collections.Generic.KeyValuePair<string,string>>, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<CoreWebView2HttpResponseHeaders>
    {
        /// <summary>
        /// Set once in the constructor to the reference already cast to the headers interface; the
        /// header methods and NativeObject both return or use it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Iterable-interface reference, null until the first enumeration; volatile so a value
        /// published by another thread's compare-exchange is read fresh.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__System_Collections_Generic_IEnumerable_global__System_Collections_Generic_KeyValuePair_string__string__;
        /// <summary>
        /// This dictionary and the one below stay null until the runtime first asks for them
        /// through the IWinRTObject properties.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// Raw native pointer that drives ==, Equals and GetHashCode.
        /// </summary>
        private IntPtr ThisPtr => _inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2HttpResponseHeaders => _inner;

        private IObjectReference Make___objRef_global__System_Collections_Generic_IEnumerable_global__System_Collections_Generic_KeyValuePair_string__string__()
        {
            // Runs before the interface query so the generic iterable-of-pairs instantiation is
            // set up before it is asked for.
            global::WinRT.GenericTypeInstantiations.Windows_Foundation_Collections_IIterable_1_Windows_Foundation_Collections_IKeyValuePair_2_String__String_.EnsureInitialized();
            // The field is stored only if it is still null; a thread that loses the race drops its
            // own reference, and the re-read below returns the winner's, so every caller shares
            // one reference.
            Interlocked.CompareExchange(
                ref ___objRef_global__System_Collections_Generic_IEnumerable_global__System_Collections_Generic_KeyValuePair_string__string__, 
                ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.Collections.Generic.IEnumerableMethods<KeyValuePair<string, string>>.IID),
                null);
            return ___objRef_global__System_Collections_Generic_IEnumerable_global__System_Collections_Generic_KeyValuePair_string__string__;
        }
        /// <summary>
        /// Fast path returns the cached field; only a null field falls through to the query.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__System_Collections_Generic_IEnumerable_global__System_Collections_Generic_KeyValuePair_string__string__ => ___objRef_global__System_Collections_Generic_IEnumerable_global__System_Collections_Generic_KeyValuePair_string__string__ ?? Make___objRef_global__System_Collections_Generic_IEnumerable_global__System_Collections_Generic_KeyValuePair_string__string__();

        public static CoreWebView2HttpResponseHeaders FromAbi(IntPtr thisPtr)
        {
            // A zero native pointer yields null instead of a wrapper.
            if (thisPtr == IntPtr.Zero) return null;
            return global::WinRT.MarshalInspectable<CoreWebView2HttpResponseHeaders>.FromAbi(thisPtr);
        }

        internal CoreWebView2HttpResponseHeaders(global::WinRT.IObjectReference objRef)
        {
            // The wrapper keeps the result of querying objRef for the headers interface, not
            // objRef itself.
            _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2HttpResponseHeadersMethods.IID);
        }

        /// <summary>
        /// A null operand counts as pointer zero, so two nulls are equal, and two distinct wrappers
        /// around the same native object are also equal.
        /// </summary>
        public static bool operator ==(CoreWebView2HttpResponseHeaders x, CoreWebView2HttpResponseHeaders y) => (x?.ThisPtr ?? IntPtr.Zero) == (y?.ThisPtr ?? IntPtr.Zero);
        public static bool operator !=(CoreWebView2HttpResponseHeaders x, CoreWebView2HttpResponseHeaders y) => !(x == y);
        public bool Equals(CoreWebView2HttpResponseHeaders other) => this == other;
        public override bool Equals(object obj) => obj is CoreWebView2HttpResponseHeaders that && this == that;
        /// <summary>
        /// Hashes the same pointer that equality compares, so equal wrappers give equal hashes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        /// <summary>
        /// Tells the runtime that the native object behind this wrapper can be handed straight back
        /// to native code.
        /// </summary>
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Same publish-once pattern as the enumerable reference: a losing thread's new
            // dictionary is discarded, and the re-read returns the stored one.
            Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Name and value pass to the native object unchanged, with no managed check or storage, so
        /// repeated names are whatever the native side does with them.
        /// </summary>
        public void AppendHeader(string name, string value)
        {
            global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2HttpResponseHeadersMethods.AppendHeader(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2HttpResponseHeaders, name, value);
        }
        public bool Contains(string name)
        {
            return global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2HttpResponseHeadersMethods.Contains(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2HttpResponseHeaders, name);
        }
        public string GetHeader(string name)
        {
            return global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2HttpResponseHeadersMethods.GetHeader(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2HttpResponseHeaders, name);
        }
        /// <summary>
        /// Unlike GetHeader, this returns an iterator built from the native result for the given
        /// name rather than a single string.
        /// </summary>
        public global::Microsoft.Web.WebView2.Core.CoreWebView2HttpHeadersCollectionIterator GetHeaders(string name)
        {
            return global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2HttpResponseHeadersMethods.GetHeaders(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2HttpResponseHeaders, name);
        }
        public global::System.Collections.Generic.IEnumerator<global::System.Collections.Generic.KeyValuePair<string, string>> GetEnumerator()
        {
            // Uses the iterable reference rather than _inner, so the first call here triggers the
            // lazy interface query.
            return global::ABI.System.Collections.Generic.IEnumerableMethods<KeyValuePair<string, string>>.GetEnumerator(_objRef_global__System_Collections_Generic_IEnumerable_global__System_Collections_Generic_KeyValuePair_string__string__);
        }
        /// <summary>
        /// The non-generic form just delegates to the generic enumerator.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>
        /// Returns false for every IID, so in GetInterface only IInspectable is passed to the
        /// default handling up front.
        /// </summary>
        private bool IsOverridableInterface(Guid iid) => false;

        /// <summary>
        /// Answers COM queries made on the managed wrapper. IInspectable returns NotHandled so the
        /// runtime supplies its own; any other IID is queried on the native object, where a success
        /// HRESULT (zero or above) returns Handled and a failure returns NotHandled so the runtime
        /// continues its own lookup.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out IntPtr ppv)
        {
            ppv = IntPtr.Zero;
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }

            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
