// Replacement for the WinRT interop runtime: interface IDs, native delegate objects and the event
// sources that add them to a native object's events and remove them by token.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using WinRT;

namespace WinRT.Interop
{
    public static class IID
    {
        public static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");
        public static readonly Guid IID_IInspectable = new Guid("AF86E2E0-B12D-4C6A-9C5A-D7AA65101E90");
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct IUnknownVftbl
    {
        public IntPtr QueryInterface;
        public IntPtr AddRef;
        public IntPtr Release;
    }

    /// <summary>
    /// A native delegate object: IUnknown, then Invoke(this, a, b) in slot 3, where a and b each
    /// travel in one pointer-sized slot (interface pointers for an event's sender and args; the
    /// info pointer and the AsyncStatus for a completion handler). Its memory is the vtable
    /// pointer, a GCHandle of the managed invoker and the reference count.
    /// </summary>
    internal static unsafe class NativeDelegate
    {
        private struct Layout
        {
            public IntPtr Vtable;
            public IntPtr Invoker;
            public int References;
        }

        private static readonly IntPtr Vtable = CreateVtable();

        private static IntPtr CreateVtable()
        {
            var vtable = (IntPtr*)NativeMemory.Alloc(4, (nuint)sizeof(IntPtr));
            vtable[0] = (IntPtr)(delegate* unmanaged<Layout*, Guid*, IntPtr*, int>)&QueryInterface;
            vtable[1] = (IntPtr)(delegate* unmanaged<Layout*, uint>)&AddRef;
            vtable[2] = (IntPtr)(delegate* unmanaged<Layout*, uint>)&Release;
            vtable[3] = (IntPtr)(delegate* unmanaged<Layout*, IntPtr, IntPtr, int>)&Invoke;
            return (IntPtr)vtable;
        }

        /// <summary>
        /// A new native delegate with one reference, owned by the caller.
        /// </summary>
        public static IntPtr Create(Action<IntPtr, IntPtr> invoke)
        {
            var native = (Layout*)NativeMemory.Alloc((nuint)sizeof(Layout));
            *native = new Layout { Vtable = Vtable, Invoker = GCHandle.ToIntPtr(GCHandle.Alloc(invoke)), References = 1 };
            return (IntPtr)native;
        }

        [UnmanagedCallersOnly]
        private static int QueryInterface(Layout* self, Guid* iid, IntPtr* ppv)
        {
            if (*iid != IID.IID_IUnknown)
            {
                *ppv = IntPtr.Zero;
                return unchecked((int)0x80004002);
            }
            System.Threading.Interlocked.Increment(ref self->References);
            *ppv = (IntPtr)self;
            return 0;
        }

        [UnmanagedCallersOnly]
        private static uint AddRef(Layout* self) => (uint)System.Threading.Interlocked.Increment(ref self->References);

        [UnmanagedCallersOnly]
        private static uint Release(Layout* self)
        {
            int references = System.Threading.Interlocked.Decrement(ref self->References);
            if (references == 0)
            {
                GCHandle.FromIntPtr(self->Invoker).Free();
                NativeMemory.Free(self);
            }
            return (uint)references;
        }

        [UnmanagedCallersOnly]
        private static int Invoke(Layout* self, IntPtr a, IntPtr b)
        {
            try
            {
                ((Action<IntPtr, IntPtr>)GCHandle.FromIntPtr(self->Invoker).Target)(a, b);
                return 0;
            }
            catch (Exception exception)
            {
                return exception.HResult;
            }
        }
    }
}

namespace ABI.WinRT.Interop
{
    public delegate int delegate_EventSource_AddHandler(IntPtr thisPtr, IntPtr handler, out EventRegistrationToken token);

    public delegate int delegate_EventSource_RemoveHandler(IntPtr thisPtr, EventRegistrationToken token);

    /// <summary>
    /// One event of one native object. Each handler subscribed gets its own native delegate, which
    /// marshals the sender and args to the handler's parameter types; removing a handler removes
    /// the token of its latest subscription.
    /// </summary>
    public sealed class EventSource<TDelegate> where TDelegate : Delegate
    {
        private readonly IObjectReference _obj;
        private readonly delegate_EventSource_AddHandler _addHandler;
        private readonly delegate_EventSource_RemoveHandler _removeHandler;
        private readonly List<(TDelegate Handler, EventRegistrationToken Token)> _subscriptions = new();

        public EventSource(IObjectReference obj, delegate_EventSource_AddHandler addHandler, delegate_EventSource_RemoveHandler removeHandler)
        {
            _obj = obj;
            _addHandler = addHandler;
            _removeHandler = removeHandler;
        }

        public void Subscribe(TDelegate handler)
        {
            if (handler is null)
            {
                return;
            }
            var parameters = typeof(TDelegate).GetMethod("Invoke").GetParameters();
            IntPtr native = global::WinRT.Interop.NativeDelegate.Create((sender, args) =>
            {
                try
                {
                    handler.DynamicInvoke(FromAbi(parameters[0].ParameterType, sender), FromAbi(parameters[1].ParameterType, args));
                }
                catch (global::System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            });
            try
            {
                ExceptionHelpers.ThrowExceptionForHR(_addHandler(_obj.ThisPtr, native, out EventRegistrationToken token));
                lock (_subscriptions)
                {
                    _subscriptions.Add((handler, token));
                }
            }
            finally
            {
                Marshal.Release(native);
            }
        }

        public void Unsubscribe(TDelegate handler)
        {
            EventRegistrationToken token;
            lock (_subscriptions)
            {
                int index = _subscriptions.FindLastIndex(subscription => subscription.Handler.Equals(handler));
                if (index < 0)
                {
                    return;
                }
                token = _subscriptions[index].Token;
                _subscriptions.RemoveAt(index);
            }
            ExceptionHelpers.ThrowExceptionForHR(_removeHandler(_obj.ThisPtr, token));
        }

        private static object FromAbi(Type type, IntPtr pointer) =>
            typeof(MarshalInspectable<>).MakeGenericType(type).GetMethod("FromAbi").Invoke(null, new object[] { pointer });
    }
}
