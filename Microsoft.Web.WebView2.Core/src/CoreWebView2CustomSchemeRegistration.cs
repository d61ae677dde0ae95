/*
 * Keeps one custom scheme's settings in managed properties and lets native code read them through
 * the explicit Raw interface members. Data moves both ways. The public constructor starts from a
 * scheme name that the application then fills in. The internal constructor copies the scheme name,
 * flags and origins out of a native registration and frees the origin strings and the array it
 * receives. In the other direction, the explicit GetAllowedOrigins builds a new CoTaskMem array of
 * strings on every call, and the native caller frees them. GetNative wraps this object as a COM
 * pointer so that the runtime can make those calls.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Web.WebView2.Core
{
    /// <summary>
    /// A custom scheme that the runtime is to handle. The runtime reads it through the native
    /// ICoreWebView2CustomSchemeRegistration interface that this class implements.
    /// </summary>
    public class CoreWebView2CustomSchemeRegistration : Raw.ICoreWebView2CustomSchemeRegistration
    {
        public CoreWebView2CustomSchemeRegistration(string schemeName)
        {
            SchemeName = schemeName;
        }

        /// <summary>
        /// Reads a registration that the runtime handed back through its native interface.
        /// </summary>
        internal CoreWebView2CustomSchemeRegistration(object rawCoreWebView2CustomSchemeRegistration)
        {
            var native = (Raw.ICoreWebView2CustomSchemeRegistration)rawCoreWebView2CustomSchemeRegistration;
            SchemeName = native.SchemeName;
            TreatAsSecure = native.TreatAsSecure;
            // Any nonzero value counts as true, so a native 2 reads as true and is sent back out
            // as 1.
            HasAuthorityComponent = native.HasAuthorityComponent != 0;
            native.GetAllowedOrigins(out uint count, out IntPtr origins);
            // A null array is how an empty list arrives, matching what the explicit getter below
            // sends; the count is then ignored, AllowedOrigins stays empty and there is nothing to
            // free.
            if (origins == IntPtr.Zero)
            {
                return;
            }
            for (int i = 0; i < count; i++)
            {
                // Entry i sits at byte offset i * IntPtr.Size; on 64-bit, the third origin is at
                // offset 16.
                IntPtr origin = Marshal.ReadIntPtr(origins, i * IntPtr.Size);
                AllowedOrigins.Add(Marshal.PtrToStringUni(origin));
                // Each string is freed once it has been copied, because the receiver owns it.
                Marshal.FreeCoTaskMem(origin);
            }
            // The array is freed only after every string it points to has been read and freed.
            Marshal.FreeCoTaskMem(origins);
        }

        public string SchemeName { get; }

        public IList<string> AllowedOrigins { get; } = new List<string>();

        public int TreatAsSecure { get; set; }

        public bool HasAuthorityComponent { get; set; }

        /// <summary>
        /// A COM pointer to this registration's native interface, owned by the receiver.
        /// </summary>
        internal IntPtr GetNative() => Marshal.GetComInterfaceForObject(this, typeof(Raw.ICoreWebView2CustomSchemeRegistration));

        string Raw.ICoreWebView2CustomSchemeRegistration.SchemeName => SchemeName;

        void Raw.ICoreWebView2CustomSchemeRegistration.GetAllowedOrigins(out uint allowedOriginsCount, out IntPtr allowedOrigins)
        {
            allowedOriginsCount = (uint)AllowedOrigins.Count;
            // An empty list gives count 0 and a null array rather than an empty allocation.
            allowedOrigins = AllowedOrigins.Count == 0 ? IntPtr.Zero : Marshal.AllocCoTaskMem(AllowedOrigins.Count * IntPtr.Size);
            for (int i = 0; i < AllowedOrigins.Count; i++)
            {
                // Each origin becomes a fresh CoTaskMem copy, so every call hands the native
                // caller new strings and a new array to free.
                Marshal.WriteIntPtr(allowedOrigins, i * IntPtr.Size, Marshal.StringToCoTaskMemUni(AllowedOrigins[i]));
            }
        }

        int Raw.ICoreWebView2CustomSchemeRegistration.TreatAsSecure => TreatAsSecure;

        int Raw.ICoreWebView2CustomSchemeRegistration.HasAuthorityComponent => HasAuthorityComponent ? 1 : 0;
    }
}
