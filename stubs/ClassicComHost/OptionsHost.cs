// Stand-in for the browser runtime's side of the classic COM options interfaces (part 1). It
// builds native COM objects itself (vtables of delegates through GetFunctionPointerForDelegate),
// supplies options objects holding registrations, and consumes the library's options the way the
// runtime would: QueryInterface, vtable calls, and freeing what the caller owns (BSTRs, the
// CoTaskMem arrays and strings of the registrations, the references handed over).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace ClassicComHost
{
    /// <summary>
    /// What one custom scheme registration holds, as the host supplies or reads it.
    /// </summary>
    public sealed class HostRegistration
    {
        public string SchemeName;
        public string[] AllowedOrigins = new string[0];
        public int TreatAsSecure;
        public int HasAuthorityComponent;
    }

    /// <summary>
    /// A native options object of the host's, with the values and registrations it answers with.
    /// </summary>
    public sealed class HostOptions
    {
        public const int E_NOINTERFACE = unchecked((int)0x80004002);
        public const int E_INVALID_STATE = unchecked((int)0x8007139F);

        public static readonly Guid OptionsIid = new Guid("0F8D7B1E-3C5A-4E2B-9A61-7D2C4B8E5F30");
        public static readonly Guid RegistrationIid = new Guid("6A2E9C47-81D3-4B5F-A0E8-3F71C96D2B84");

        /// <summary>
        /// The options in vtable order; each takes a get and a set slot after IUnknown's three.
        /// </summary>
        public static readonly string[] OptionNames =
        {
            "EnableTrackingPrevention", "PerHostProfileIsolation", "ReleaseChannels", "ClusterName", "AdditionalBrowserArguments",
            "Language", "AllowSingleSignOnUsingOSPrimaryAccount", "AreBrowserExtensionsEnabled", "ChannelSearchKind",
        };

        private static readonly string[] StringOptions = { "ClusterName", "AdditionalBrowserArguments", "Language" };

        public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        public readonly List<HostRegistration> Registrations = new List<HostRegistration>();

        /// <summary>
        /// The HRESULT every option member call fails with; 0 lets them succeed.
        /// </summary>
        public int FailWith;

        public int RegistrationReads;

        private NativeObject _native;

        /// <summary>
        /// The options object's IUnknown, as the runtime hands it to the library.
        /// </summary>
        public IntPtr Pointer => (_native ?? (_native = CreateNative())).Pointer;

        /// <summary>
        /// A native object that answers IUnknown only.
        /// </summary>
        public static IntPtr CreateObjectWithoutOptions() => new NativeObject(Guid.Empty).Pointer;

        private NativeObject CreateNative()
        {
            var slots = new List<Delegate>();
            foreach (string name in OptionNames)
            {
                if (StringOptions.Contains(name))
                {
                    slots.Add(new GetStringFn((IntPtr self, out IntPtr value) =>
                    {
                        value = FailWith == 0 ? Marshal.StringToBSTR((string)Get(name)) : IntPtr.Zero;
                        return FailWith;
                    }));
                    slots.Add(new SetPointerFn((self, value) => Set(name, value == IntPtr.Zero ? null : Marshal.PtrToStringBSTR(value))));
                }
                else
                {
                    slots.Add(new GetIntFn((IntPtr self, out int value) =>
                    {
                        value = FailWith == 0 ? (int)(Get(name) ?? 0) : 0;
                        return FailWith;
                    }));
                    slots.Add(new SetIntFn((self, value) => Set(name, value)));
                }
            }
            slots.Add(new GetRegistrationsFn(GetCustomSchemeRegistrations));
            slots.Add(new SetRegistrationsFn((self, count, registration) => NativeObject.E_NOTIMPL));
            return new NativeObject(OptionsIid, slots.ToArray());
        }

        private object Get(string name) => Values.TryGetValue(name, out object value) ? value : null;

        private int Set(string name, object value)
        {
            if (FailWith == 0)
            {
                Values[name] = value;
            }
            return FailWith;
        }

        private int GetCustomSchemeRegistrations(IntPtr self, out uint count, IntPtr registrationsPtr)
        {
            RegistrationReads++;
            count = (uint)Registrations.Count;
            if (count == 0)
            {
                return 0;
            }
            IntPtr array = Marshal.AllocCoTaskMem(Registrations.Count * IntPtr.Size);
            for (int i = 0; i < Registrations.Count; i++)
            {
                Marshal.WriteIntPtr(array, i * IntPtr.Size, CreateRegistration(Registrations[i]).Pointer);
            }
            Marshal.WriteIntPtr(registrationsPtr, array);
            return 0;
        }

        private static NativeObject CreateRegistration(HostRegistration registration) => new NativeObject(
            RegistrationIid,
            new GetStringFn((IntPtr self, out IntPtr value) =>
            {
                value = Marshal.StringToBSTR(registration.SchemeName);
                return 0;
            }),
            new GetOriginsFn((IntPtr self, out uint count, out IntPtr origins) =>
            {
                count = (uint)registration.AllowedOrigins.Length;
                origins = count == 0 ? IntPtr.Zero : Marshal.AllocCoTaskMem((int)count * IntPtr.Size);
                for (int i = 0; i < registration.AllowedOrigins.Length; i++)
                {
                    Marshal.WriteIntPtr(origins, i * IntPtr.Size, Marshal.StringToCoTaskMemUni(registration.AllowedOrigins[i]));
                }
                return 0;
            }),
            new GetIntFn((IntPtr self, out int value) =>
            {
                value = registration.TreatAsSecure;
                return 0;
            }),
            new GetIntFn((IntPtr self, out int value) =>
            {
                value = registration.HasAuthorityComponent;
                return 0;
            }));

        /// <summary>
        /// Reads an options object the way the runtime does: QueryInterface for the options
        /// interface on the pointer the library hands over, every option through its get slot,
        /// then the registrations, freeing the strings, the array and the references it receives.
        /// </summary>
        public static Dictionary<string, object> Read(IntPtr unknown, out List<HostRegistration> registrations)
        {
            Guid iid = OptionsIid;
            Marshal.ThrowExceptionForHR(Marshal.QueryInterface(unknown, ref iid, out IntPtr options));
            try
            {
                var values = new Dictionary<string, object>();
                for (int i = 0; i < OptionNames.Length; i++)
                {
                    values[OptionNames[i]] = StringOptions.Contains(OptionNames[i]) ? ReadString(options, 3 + 2 * i) : ReadInt(options, 3 + 2 * i);
                }
                registrations = ReadRegistrations(options, 3 + 2 * OptionNames.Length);
                return values;
            }
            finally
            {
                Marshal.Release(options);
            }
        }

        private static List<HostRegistration> ReadRegistrations(IntPtr options, int slot)
        {
            var registrations = new List<HostRegistration>();
            IntPtr cell = Marshal.AllocHGlobal(IntPtr.Size);
            try
            {
                Marshal.WriteIntPtr(cell, IntPtr.Zero);
                Marshal.ThrowExceptionForHR(NativeObject.Slot<GetRegistrationsFn>(options, slot)(options, out uint count, cell));
                IntPtr array = Marshal.ReadIntPtr(cell);
                if (array == IntPtr.Zero)
                {
                    return registrations;
                }
                for (int i = 0; i < count; i++)
                {
                    IntPtr registration = Marshal.ReadIntPtr(array, i * IntPtr.Size);
                    Marshal.ThrowExceptionForHR(NativeObject.Slot<GetOriginsFn>(registration, 4)(registration, out uint originCount, out IntPtr origins));
                    var allowedOrigins = new string[originCount];
                    for (int j = 0; j < originCount; j++)
                    {
                        IntPtr origin = Marshal.ReadIntPtr(origins, j * IntPtr.Size);
                        allowedOrigins[j] = Marshal.PtrToStringUni(origin);
                        Marshal.FreeCoTaskMem(origin);
                    }
                    Marshal.FreeCoTaskMem(origins);
                    registrations.Add(new HostRegistration
                    {
                        SchemeName = ReadString(registration, 3),
                        AllowedOrigins = allowedOrigins,
                        TreatAsSecure = ReadInt(registration, 5),
                        HasAuthorityComponent = ReadInt(registration, 6),
                    });
                    Marshal.Release(registration);
                }
                Marshal.FreeCoTaskMem(array);
                return registrations;
            }
            finally
            {
                Marshal.FreeHGlobal(cell);
            }
        }

        private static string ReadString(IntPtr native, int slot)
        {
            Marshal.ThrowExceptionForHR(NativeObject.Slot<GetStringFn>(native, slot)(native, out IntPtr value));
            string result = value == IntPtr.Zero ? null : Marshal.PtrToStringBSTR(value);
            Marshal.FreeBSTR(value);
            return result;
        }

        private static int ReadInt(IntPtr native, int slot)
        {
            Marshal.ThrowExceptionForHR(NativeObject.Slot<GetIntFn>(native, slot)(native, out int value));
            return value;
        }
    }
}
