// Replacement for the WinRT interop runtime (namespace WinRT): object references over native
// pointers, the projection's attributes, wrapper creation through a class's RcwFactory attribute,
// HSTRINGs and HRESULTs. Written from what the projection calls.
using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.InteropServices;

namespace WinRT
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class WindowsRuntimeTypeAttribute(string sourceMetadata = null) : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class WindowsRuntimeHelperTypeAttribute(Type helperType) : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ProjectedRuntimeClassAttribute(Type defaultInterface) : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class WinRTExposedTypeAttribute(Type typeDetails) : Attribute
    {
    }

    public sealed class EnumTypeDetails<T> where T : struct, Enum
    {
    }

    /// <summary>
    /// Base of the RcwFactory attribute that each runtime class carries: creates the class over a
    /// reference to a native object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public abstract class WinRTImplementationTypeRcwFactoryAttribute : Attribute
    {
        public abstract object CreateInstance(IObjectReference objRef);
    }

    /// <summary>
    /// A managed object over a native one. Casts to interfaces the class does not implement are
    /// declined.
    /// </summary>
    public interface IWinRTObject : IDynamicInterfaceCastable
    {
        IObjectReference NativeObject { get; }

        bool HasUnwrappableNativeObject { get; }

        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> QueryInterfaceCache { get; }

        ConcurrentDictionary<RuntimeTypeHandle, object> AdditionalTypeData { get; }

        bool IDynamicInterfaceCastable.IsInterfaceImplemented(RuntimeTypeHandle interfaceType, bool throwIfNotImplemented) =>
            throwIfNotImplemented ? throw new InvalidCastException($"{GetType()} does not implement {Type.GetTypeFromHandle(interfaceType)}.") : false;

        RuntimeTypeHandle IDynamicInterfaceCastable.GetInterfaceImplementation(RuntimeTypeHandle interfaceType) => default;
    }

    /// <summary>
    /// Owns one reference to one interface pointer of a native object, and releases it when
    /// disposed or collected.
    /// </summary>
    public sealed class IObjectReference : IDisposable
    {
        private IntPtr _thisPtr;

        private IObjectReference(IntPtr thisPtr) => _thisPtr = thisPtr;

        ~IObjectReference() => Dispose();

        public IntPtr ThisPtr => _thisPtr != IntPtr.Zero ? _thisPtr : throw new ObjectDisposedException(nameof(IObjectReference));

        /// <summary>
        /// A new reference to the pointer, which the caller keeps its own reference to.
        /// </summary>
        public static IObjectReference FromAbi(IntPtr thisPtr)
        {
            Marshal.AddRef(thisPtr);
            return new IObjectReference(thisPtr);
        }

        /// <summary>
        /// QueryInterface for iid; a failure throws the exception its HRESULT maps to.
        /// </summary>
        public IObjectReference As(Guid iid)
        {
            ExceptionHelpers.ThrowExceptionForHR(TryAs(iid, out IntPtr pointer));
            return new IObjectReference(pointer);
        }

        public IObjectReference As<TVftbl>(Guid iid) => As(iid);

        public int TryAs(Guid iid, out IntPtr ppv) => Marshal.QueryInterface(ThisPtr, in iid, out ppv);

        public void Dispose()
        {
            IntPtr thisPtr = System.Threading.Interlocked.Exchange(ref _thisPtr, IntPtr.Zero);
            if (thisPtr != IntPtr.Zero)
            {
                Marshal.Release(thisPtr);
            }
            GC.SuppressFinalize(this);
        }
    }

    public static class MarshalInspectable<T>
    {
        /// <summary>
        /// Wraps a native object in T through T's RcwFactory attribute; without one the reference
        /// itself is the object.
        /// </summary>
        public static T FromAbi(IntPtr thisPtr)
        {
            if (thisPtr == IntPtr.Zero)
            {
                return default;
            }
            IObjectReference objRef = IObjectReference.FromAbi(thisPtr);
            var factory = typeof(T).GetCustomAttribute<WinRTImplementationTypeRcwFactoryAttribute>();
            if (factory is null)
            {
                return (T)(object)objRef;
            }
            using (objRef)
            {
                return (T)factory.CreateInstance(objRef);
            }
        }
    }

    /// <summary>
    /// HSTRINGs of this runtime: a pointer to the length in UTF-16 code units (int) followed by the
    /// characters and a terminating zero; the empty string is the null HSTRING.
    /// </summary>
    public static unsafe class MarshalString
    {
        public static IntPtr FromManaged(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return IntPtr.Zero;
            }
            IntPtr hstring = Marshal.AllocHGlobal(sizeof(int) + (value.Length + 1) * sizeof(char));
            *(int*)hstring = value.Length;
            fixed (char* chars = value)
            {
                Buffer.MemoryCopy(chars, (char*)(hstring + sizeof(int)), value.Length * sizeof(char), value.Length * sizeof(char));
            }
            ((char*)(hstring + sizeof(int)))[value.Length] = '\0';
            return hstring;
        }

        public static string FromAbi(IntPtr hstring) =>
            hstring == IntPtr.Zero ? string.Empty : new string((char*)(hstring + sizeof(int)), 0, *(int*)hstring);

        public static void DisposeAbi(IntPtr hstring) => Marshal.FreeHGlobal(hstring);
    }

    public static class ExceptionHelpers
    {
        /// <summary>
        /// A failed HRESULT becomes the exception .NET maps it to (E_NOTIMPL to
        /// NotImplementedException, E_INVALIDARG to ArgumentException, others to COMException).
        /// </summary>
        public static void ThrowExceptionForHR(int hr)
        {
            if (hr < 0)
            {
                Marshal.ThrowExceptionForHR(hr);
            }
        }
    }

    public struct EventRegistrationToken
    {
        public long Value;
    }
}
