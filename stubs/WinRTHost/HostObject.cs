// Stand-in for the browser runtime's side of part 2 (the host). It builds the native objects that
// the projection wraps: one object answers several interfaces, each a vtable built from its table
// (HostInterface), with a stable pointer per interface. Slots read and write the object's named
// values, add and remove event delegates by token, and run the few methods the projection calls.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Windows.Foundation;
using WinRT;

namespace WinRTHost
{
    internal delegate int Fn0(IntPtr self);
    internal delegate int Fn1(IntPtr self, IntPtr a);
    internal delegate int Fn2(IntPtr self, IntPtr a, IntPtr b);
    internal delegate int SetPointFn(IntPtr self, Point value);
    internal delegate int SetRectFn(IntPtr self, Rect value);
    internal delegate int SetDoubleFn(IntPtr self, double value);

    public sealed unsafe partial class HostObject
    {
        internal const int E_NOTIMPL = unchecked((int)0x80004001);
        internal const int E_NOINTERFACE = unchecked((int)0x80004002);

        private static readonly ConcurrentDictionary<IntPtr, HostObject> Objects = new();

        private readonly List<(Func<Guid> Iid, IntPtr Pointer)> _interfaces = new();
        private readonly List<Delegate> _slots = new();
        private readonly Dictionary<string, List<(long Token, IntPtr Handler)>> _handlers = new();
        private long _nextToken;

        /// <summary>
        /// An object answering the interfaces given; the first is its identity (IUnknown and
        /// IInspectable) and the pointer the host hands out for it.
        /// </summary>
        public HostObject(params HostInterface[] interfaces)
        {
            foreach (HostInterface hostInterface in interfaces)
            {
                var slots = new List<Delegate>
                {
                    new Fn2(QueryInterface),
                    new Fn0(self => ++References),
                    new Fn0(self => --References),
                    new Fn2((self, count, iids) => E_NOTIMPL),
                    new Fn1((self, className) => E_NOTIMPL),
                    new Fn1((self, trustLevel) => E_NOTIMPL),
                };
                slots.AddRange(hostInterface.Slots.Select(Bind));
                IntPtr vtable = Marshal.AllocHGlobal(slots.Count * IntPtr.Size);
                for (int i = 0; i < slots.Count; i++)
                {
                    ((IntPtr*)vtable)[i] = Marshal.GetFunctionPointerForDelegate(slots[i]);
                }
                IntPtr pointer = Marshal.AllocHGlobal(IntPtr.Size);
                *(IntPtr*)pointer = vtable;
                _interfaces.Add((hostInterface.Iid, pointer));
                _slots.AddRange(slots);
                Objects[pointer] = this;
            }
        }

        public HostObject(params string[] projectedInterfaces)
            : this(projectedInterfaces.Select(HostInterface.Projected).ToArray())
        {
        }

        /// <summary>
        /// An object that answers IInspectable alone, for runtime classes that the projection only
        /// hands on.
        /// </summary>
        public static HostObject Inspectable() => new(new HostInterface(() => WinRT.Interop.IID.IID_IInspectable));

        /// <summary>
        /// The named values that the slots read and write.
        /// </summary>
        public Dictionary<string, object> Values { get; } = new();

        /// <summary>
        /// Members that fail, with the HRESULT they return.
        /// </summary>
        public Dictionary<string, int> Failures { get; } = new();

        public int References { get; private set; } = 1;

        public IntPtr Pointer => _interfaces[0].Pointer;

        public object this[string name]
        {
            get => Values.TryGetValue(name, out object value) ? value : null;
            set => Values[name] = value;
        }

        /// <summary>
        /// The host object behind any of its interface pointers, or null.
        /// </summary>
        public static HostObject From(IntPtr pointer) => pointer != IntPtr.Zero && Objects.TryGetValue(pointer, out HostObject host) ? host : null;

        public int HandlerCount(string eventName) => _handlers.TryGetValue(eventName, out var handlers) ? handlers.Count : 0;

        /// <summary>
        /// Invokes every delegate added to the event, with this object as sender and the args given.
        /// </summary>
        public void Raise(string eventName, HostObject args = null)
        {
            foreach (var (_, handler) in _handlers.GetValueOrDefault(eventName)?.ToArray() ?? [])
            {
                Marshal.ThrowExceptionForHR(Invoke(handler, Pointer, args?.Pointer ?? IntPtr.Zero));
            }
        }

        /// <summary>
        /// Calls Invoke, slot 3, of a native delegate.
        /// </summary>
        private static int Invoke(IntPtr handler, IntPtr a, IntPtr b) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, int>)(*(IntPtr**)handler)[3])(handler, a, b);

        private int QueryInterface(IntPtr self, IntPtr iidPointer, IntPtr result)
        {
            Guid iid = *(Guid*)iidPointer;
            IntPtr pointer = iid == WinRT.Interop.IID.IID_IUnknown || iid == WinRT.Interop.IID.IID_IInspectable
                ? Pointer
                : _interfaces.FirstOrDefault(entry => entry.Iid() == iid).Pointer;
            *(IntPtr*)result = pointer;
            if (pointer == IntPtr.Zero)
            {
                return E_NOINTERFACE;
            }
            References++;
            return 0;
        }

        private Delegate Bind(HostSlot slot)
        {
            Func<Func<int>, int> guard = action => Failures.TryGetValue(slot.Member, out int hr) ? hr : action();
            return slot.Kind switch
            {
                SlotKind.Get => new Fn1((self, result) => guard(() => Write(result, slot.Type, this[slot.Member]))),
                SlotKind.Set when slot.Type == typeof(Point) => new SetPointFn((self, value) => guard(() => Store(slot.Member, value))),
                SlotKind.Set when slot.Type == typeof(Rect) => new SetRectFn((self, value) => guard(() => Store(slot.Member, value))),
                SlotKind.Set when slot.Type == typeof(double) => new SetDoubleFn((self, value) => guard(() => Store(slot.Member, value))),
                SlotKind.Set => new Fn1((self, value) => guard(() => Store(slot.Member, Read(value, slot.Type)))),
                SlotKind.Add => new Fn2((self, handler, token) => guard(() => AddHandler(slot.Member, handler, (long*)token))),
                SlotKind.Remove => new Fn1((self, token) => guard(() => RemoveHandler(slot.Member, token))),
                _ => slot.Arity switch
                {
                    0 => new Fn0(self => guard(() => Call(slot.Member))),
                    1 => new Fn1((self, a) => guard(() => Call(slot.Member, a))),
                    _ => new Fn2((self, a, b) => guard(() => Call(slot.Member, a, b))),
                },
            };
        }

        private int Store(string member, object value)
        {
            Values[member] = value;
            return 0;
        }

        private int AddHandler(string eventName, IntPtr handler, long* token)
        {
            Marshal.AddRef(handler);
            *token = ++_nextToken;
            if (!_handlers.TryGetValue(eventName, out var handlers))
            {
                _handlers[eventName] = handlers = new();
            }
            handlers.Add((*token, handler));
            return 0;
        }

        private int RemoveHandler(string eventName, long token)
        {
            var handlers = _handlers.GetValueOrDefault(eventName);
            int index = handlers?.FindIndex(entry => entry.Token == token) ?? -1;
            if (index >= 0)
            {
                Marshal.Release(handlers[index].Handler);
                handlers.RemoveAt(index);
            }
            return 0;
        }

        /// <summary>
        /// Writes a value the way its type crosses the boundary; an object is handed out with a
        /// reference that the receiver owns.
        /// </summary>
        internal static int Write(IntPtr destination, Type type, object value)
        {
            if (type == typeof(string))
            {
                *(IntPtr*)destination = MarshalString.FromManaged((string)value);
            }
            else if (type == typeof(bool))
            {
                *(byte*)destination = (byte)(value is true ? 1 : 0);
            }
            else if (type.IsValueType)
            {
                Type layout = type.IsEnum ? Enum.GetUnderlyingType(type) : type;
                Marshal.StructureToPtr(value is null ? Activator.CreateInstance(layout) : Convert.ChangeType(value, layout), destination, false);
            }
            else
            {
                var host = (HostObject)value;
                *(IntPtr*)destination = host?.Pointer ?? IntPtr.Zero;
                if (host is not null)
                {
                    host.References++;
                }
            }
            return 0;
        }

        /// <summary>
        /// Reads an argument that travels in one pointer-sized slot: an integer, enum or bool in its
        /// low bytes, an HSTRING, or an interface pointer (read as the host object behind it).
        /// </summary>
        internal static object Read(IntPtr raw, Type type)
        {
            if (type == typeof(string))
            {
                return MarshalString.FromAbi(raw);
            }
            if (type == typeof(bool))
            {
                return (byte)(long)raw != 0;
            }
            if (type.IsValueType)
            {
                long bits = raw;
                object value = Marshal.PtrToStructure((IntPtr)(&bits), type.IsEnum ? Enum.GetUnderlyingType(type) : type);
                return type.IsEnum ? Enum.ToObject(type, value) : value;
            }
            return From(raw);
        }
    }
}
