using System;
using System.Runtime.InteropServices;
using WinRT;

namespace ABI.Microsoft.Web.WebView2.Core
{
    /// <summary>
    /// Calls a member of a native interface by its vtable slot: slots 0-2 are IUnknown, 3-5
    /// IInspectable, then the members in the order their projected interface declares them. Each
    /// slot returns an HRESULT, and a failed one becomes an exception; a result comes back through
    /// a pointer passed last. bool crosses as one byte, string as an HSTRING, an enum as its
    /// underlying integer, an object as an interface pointer that the receiver owns.
    /// </summary>
    internal static unsafe class NativeCall
    {
        private static void* Slot(IntPtr thisPtr, int slot) => (*(void***)thisPtr)[slot];

        internal static T Get<T>(IObjectReference obj, int slot) where T : unmanaged
        {
            IntPtr thisPtr = obj.ThisPtr;
            T result;
            ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged<IntPtr, T*, int>)Slot(thisPtr, slot))(thisPtr, &result));
            return result;
        }

        internal static void Set<T>(IObjectReference obj, int slot, T value) where T : unmanaged
        {
            IntPtr thisPtr = obj.ThisPtr;
            ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged<IntPtr, T, int>)Slot(thisPtr, slot))(thisPtr, value));
        }

        internal static TResult Call<TArg, TResult>(IObjectReference obj, int slot, TArg arg) where TArg : unmanaged where TResult : unmanaged
        {
            IntPtr thisPtr = obj.ThisPtr;
            TResult result;
            ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged<IntPtr, TArg, TResult*, int>)Slot(thisPtr, slot))(thisPtr, arg, &result));
            return result;
        }

        internal static void Call<TArg1, TArg2>(IObjectReference obj, int slot, TArg1 arg1, TArg2 arg2) where TArg1 : unmanaged where TArg2 : unmanaged
        {
            IntPtr thisPtr = obj.ThisPtr;
            ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged<IntPtr, TArg1, TArg2, int>)Slot(thisPtr, slot))(thisPtr, arg1, arg2));
        }

        internal static bool GetBool(IObjectReference obj, int slot) => Get<byte>(obj, slot) != 0;

        internal static void SetBool(IObjectReference obj, int slot, bool value) => Set(obj, slot, (byte)(value ? 1 : 0));

        internal static string GetString(IObjectReference obj, int slot) => StringFromAbi(Get<IntPtr>(obj, slot));

        internal static void SetString(IObjectReference obj, int slot, string value) => WithString(value, hstring =>
        {
            Set(obj, slot, hstring);
            return true;
        });

        /// <summary>
        /// Makes an HSTRING of value for the call and frees it after.
        /// </summary>
        internal static T WithString<T>(string value, Func<IntPtr, T> call)
        {
            IntPtr hstring = MarshalString.FromManaged(value);
            try
            {
                return call(hstring);
            }
            finally
            {
                MarshalString.DisposeAbi(hstring);
            }
        }

        internal static T GetObject<T>(IObjectReference obj, int slot) => ObjectFromAbi<T>(Get<IntPtr>(obj, slot));

        /// <summary>
        /// Passes the object's default interface pointer; the callee takes its own reference.
        /// </summary>
        internal static void SetObject(IObjectReference obj, int slot, IWinRTObject value) => Set(obj, slot, value?.NativeObject.ThisPtr ?? IntPtr.Zero);

        /// <summary>
        /// Reads an HSTRING that the caller owns, and frees it.
        /// </summary>
        internal static string StringFromAbi(IntPtr hstring)
        {
            try
            {
                return MarshalString.FromAbi(hstring);
            }
            finally
            {
                MarshalString.DisposeAbi(hstring);
            }
        }

        /// <summary>
        /// Wraps an interface pointer that the caller owns, and releases the caller's reference.
        /// </summary>
        internal static T ObjectFromAbi<T>(IntPtr pointer)
        {
            try
            {
                return MarshalInspectable<T>.FromAbi(pointer);
            }
            finally
            {
                if (pointer != IntPtr.Zero)
                {
                    Marshal.Release(pointer);
                }
            }
        }

        /// <summary>
        /// The native add of the event in the given slot: (this, delegate, EventRegistrationToken*).
        /// </summary>
        internal static ABI.WinRT.Interop.delegate_EventSource_AddHandler AddHandler(int slot) =>
            (IntPtr thisPtr, IntPtr handler, out EventRegistrationToken token) =>
            {
                EventRegistrationToken result;
                int hr = ((delegate* unmanaged<IntPtr, IntPtr, EventRegistrationToken*, int>)Slot(thisPtr, slot))(thisPtr, handler, &result);
                token = result;
                return hr;
            };

        /// <summary>
        /// The native remove of the event in the given slot: (this, EventRegistrationToken).
        /// </summary>
        internal static ABI.WinRT.Interop.delegate_EventSource_RemoveHandler RemoveHandler(int slot) =>
            (thisPtr, token) => ((delegate* unmanaged<IntPtr, EventRegistrationToken, int>)Slot(thisPtr, slot))(thisPtr, token);
    }
}
