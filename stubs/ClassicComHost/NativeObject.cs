// Part of the stand-in for the browser runtime (part 1): a native COM object whose vtable is built
// from delegates, so that the library's RCWs and casts go through real QueryInterface and slots.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace ClassicComHost
{
    internal delegate int QueryInterfaceFn(IntPtr self, ref Guid iid, out IntPtr ppv);
    internal delegate uint RefCountFn(IntPtr self);
    internal delegate int GetIntFn(IntPtr self, out int value);
    internal delegate int SetIntFn(IntPtr self, int value);
    internal delegate int GetStringFn(IntPtr self, out IntPtr value);
    internal delegate int SetPointerFn(IntPtr self, IntPtr value);
    internal delegate int GetRegistrationsFn(IntPtr self, out uint count, IntPtr registrationsPtr);
    internal delegate int SetRegistrationsFn(IntPtr self, uint count, IntPtr registration);
    internal delegate int GetOriginsFn(IntPtr self, out uint count, out IntPtr origins);

    internal sealed class NativeObject
    {
        public const int E_NOTIMPL = unchecked((int)0x80004001);

        private static readonly Guid IUnknownIid = new Guid("00000000-0000-0000-C000-000000000046");

        // Objects stay reachable for the life of the process, so their delegates are never collected
        // while native code can still call them.
        private static readonly List<NativeObject> Live = new List<NativeObject>();

        private readonly Guid _iid;
        private readonly Delegate[] _slots;
        private int _references = 1;

        public IntPtr Pointer { get; }

        public NativeObject(Guid iid, params Delegate[] members)
        {
            _iid = iid;
            _slots = new Delegate[] { new QueryInterfaceFn(QueryInterface), new RefCountFn(self => (uint)++_references), new RefCountFn(self => (uint)--_references) }
                .Concat(members).ToArray();
            IntPtr vtable = Marshal.AllocHGlobal(_slots.Length * IntPtr.Size);
            for (int i = 0; i < _slots.Length; i++)
            {
                Marshal.WriteIntPtr(vtable, i * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(_slots[i]));
            }
            Pointer = Marshal.AllocHGlobal(IntPtr.Size);
            Marshal.WriteIntPtr(Pointer, vtable);
            lock (Live)
            {
                Live.Add(this);
            }
        }

        private int QueryInterface(IntPtr self, ref Guid iid, out IntPtr ppv)
        {
            if (iid == IUnknownIid || (iid == _iid && _iid != Guid.Empty))
            {
                _references++;
                ppv = Pointer;
                return 0;
            }
            ppv = IntPtr.Zero;
            return HostOptions.E_NOINTERFACE;
        }

        /// <summary>
        /// The function in a native object's vtable slot, callable as T.
        /// </summary>
        public static T Slot<T>(IntPtr native, int slot) where T : Delegate =>
            Marshal.GetDelegateForFunctionPointer<T>(Marshal.ReadIntPtr(Marshal.ReadIntPtr(native), slot * IntPtr.Size));
    }
}
