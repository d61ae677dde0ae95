// Part of the stand-in for the browser runtime (part 2): the table of one native interface, an IID
// and its slots after IUnknown and IInspectable, each bound to a named value of the host object.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Web.WebView2.Core;

namespace WinRTHost
{
    internal enum SlotKind
    {
        Get,
        Set,
        Add,
        Remove,
        Call,
    }

    /// <summary>
    /// One slot: a property's get or set, an event's add or remove, or a method with its count of
    /// native arguments (its parameters and, for a result, the pointer it is written to).
    /// </summary>
    internal sealed record HostSlot(SlotKind Kind, string Member, Type Type, int Arity = 1);

    public sealed class HostInterface
    {
        internal HostInterface(Func<Guid> iid, params HostSlot[] slots)
        {
            Iid = iid;
            Slots = slots;
        }

        internal Func<Guid> Iid { get; }

        internal IReadOnlyList<HostSlot> Slots { get; }

        /// <summary>
        /// The interface as part 2 declares it: its Guid, and its members in declaration order, a
        /// property's get before its set and an event's add before its remove.
        /// </summary>
        public static HostInterface Projected(string name)
        {
            Type type = typeof(CoreWebView2Controller).Assembly.GetType("Microsoft.Web.WebView2.Core." + name, throwOnError: true);
            var slots = type.GetMethods().OrderBy(method => method.MetadataToken).Select(method =>
            {
                string member = method.Name.Substring(method.Name.IndexOf('_') + 1);
                ParameterInfo[] parameters = method.GetParameters();
                return method.Name.Split('_')[0] switch
                {
                    "get" when method.IsSpecialName => new HostSlot(SlotKind.Get, member, method.ReturnType),
                    "set" when method.IsSpecialName => new HostSlot(SlotKind.Set, member, parameters[0].ParameterType),
                    "add" when method.IsSpecialName => new HostSlot(SlotKind.Add, member, null, 2),
                    "remove" when method.IsSpecialName => new HostSlot(SlotKind.Remove, member, null),
                    _ => new HostSlot(SlotKind.Call, method.Name, method.ReturnType, parameters.Length + (method.ReturnType == typeof(void) ? 0 : 1)),
                };
            });
            return new HostInterface(() => type.GUID, slots.ToArray());
        }
    }
}
