// Replacement for the WinRT interop runtime's collection marshaling: enumerating a native
// IIterable<T> as an IEnumerator<T>.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Windows.Foundation.Collections;
using WinRT;

namespace ABI.System.Collections.Generic
{
    /// <summary>
    /// The native IIterable of one instantiation. The projection's generated instantiation code
    /// registers its IID and how to read an element before the first use.
    /// </summary>
    public static unsafe class IEnumerableMethods<T>
    {
        private static Func<IntPtr, T> _elementFromAbi;

        public static Guid IID { get; private set; }

        public static bool InitRcwHelper(Guid iid, Func<IntPtr, T> elementFromAbi)
        {
            IID = iid;
            _elementFromAbi = elementFromAbi;
            return true;
        }

        public static IEnumerator<T> GetEnumerator(IObjectReference obj) => Enumerate(GetPointer(obj.ThisPtr, IterableSlots.First));

        private static IEnumerator<T> Enumerate(IntPtr iterator)
        {
            try
            {
                while (GetBool(iterator, IterableSlots.HasCurrent))
                {
                    IntPtr element = GetPointer(iterator, IterableSlots.Current);
                    try
                    {
                        yield return _elementFromAbi(element);
                    }
                    finally
                    {
                        Marshal.Release(element);
                    }
                    GetBool(iterator, IterableSlots.MoveNext);
                }
            }
            finally
            {
                Marshal.Release(iterator);
            }
        }

        private static IntPtr GetPointer(IntPtr thisPtr, int slot)
        {
            IntPtr result;
            ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged<IntPtr, IntPtr*, int>)(*(IntPtr**)thisPtr)[slot])(thisPtr, &result));
            return result;
        }

        private static bool GetBool(IntPtr thisPtr, int slot)
        {
            byte result;
            ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged<IntPtr, byte*, int>)(*(IntPtr**)thisPtr)[slot])(thisPtr, &result));
            return result != 0;
        }
    }
}
