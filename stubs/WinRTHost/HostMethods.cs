// Part of the stand-in for the browser runtime (part 2): the methods that the projection calls on
// host objects (deferrals, response headers and their iteration, browser extension actions), and
// the native interfaces of Windows.Foundation that those methods hand out.
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using Windows.Foundation.Collections;
using WinRT;
using StringPair = System.Collections.Generic.KeyValuePair<string, string>;

namespace WinRTHost
{
    public sealed unsafe partial class HostObject
    {
        private static readonly HostInterface Deferral = new(() => new Guid("D6269732-3B7F-46A7-B40B-4FDCA2A2F4A6"), new HostSlot(SlotKind.Call, "Complete", typeof(void), 0));

        /// <summary>
        /// This table answers IAsyncAction alone, so QueryInterface for IAsyncInfo gives
        /// E_NOINTERFACE, unlike Windows async actions. get_Completed reads a named value that
        /// put_Completed never stores, so it gives null rather than the handler that was set.
        /// </summary>
        private static readonly HostInterface AsyncAction = new(
            () => new Guid("5A648006-843A-4DA9-865B-9D26E5DFAD7B"),
            new HostSlot(SlotKind.Call, "put_Completed", typeof(void)),
            new HostSlot(SlotKind.Get, "Completed", typeof(object)),
            new HostSlot(SlotKind.Call, "GetResults", typeof(void), 0));

        private static readonly HostInterface Iterable = new(
            () => ABI.System.Collections.Generic.IEnumerableMethods<StringPair>.IID,
            new HostSlot(SlotKind.Call, "First", typeof(object)));

        private static readonly HostInterface Iterator = new(
            () => new Guid("05EB86F1-7140-5517-B88D-CBAEBE57E6B1"),
            new HostSlot(SlotKind.Call, "get_Current", typeof(object)),
            new HostSlot(SlotKind.Call, "get_HasCurrent", typeof(bool)),
            new HostSlot(SlotKind.Call, "MoveNext", typeof(bool)));

        private static readonly HostInterface KeyValuePair = new(
            () => new Guid("60310303-49C5-52E6-ABC6-A9B36ECCC716"),
            new HostSlot(SlotKind.Get, "Key", typeof(string)),
            new HostSlot(SlotKind.Get, "Value", typeof(string)));

        /// <summary>
        /// A response-headers object: ICoreWebView2HttpResponseHeaders and the IIterable of its
        /// headers as string pairs, in the order they were appended.
        /// </summary>
        public static HostObject ResponseHeaders() => new(HostInterface.Projected("ICoreWebView2HttpResponseHeaders"), Iterable) { ["Headers"] = new List<StringPair>() };

        private List<StringPair> Headers => (List<StringPair>)this["Headers"];

        private int Call(string method, params IntPtr[] args)
        {
            switch (method)
            {
                case "GetDeferral":
                    return HandOut(args[0], new HostObject(Deferral) { ["Owner"] = this });
                case "Complete":
                    ((HostObject)this["Owner"])["DeferralCompleted"] = true;
                    return 0;
                case "AppendHeader":
                    Headers.Add(new StringPair(MarshalString.FromAbi(args[0]), MarshalString.FromAbi(args[1])));
                    return 0;
                case "Contains":
                    return Write(args[1], typeof(bool), Headers.Any(header => header.Key == MarshalString.FromAbi(args[0])));
                case "GetHeader":
                    return Write(args[1], typeof(string), Headers.FirstOrDefault(header => header.Key == MarshalString.FromAbi(args[0])).Value);
                case "GetHeaders":
                    return HandOut(args[1], Iterate(Headers.Where(header => header.Key == MarshalString.FromAbi(args[0]))));
                case "First":
                    return HandOut(args[0], Iterate(Headers));
                case "get_Current":
                    // Past the end, the list index throws instead of returning E_BOUNDS as Windows
                    // iterators do.
                    var current = ((List<StringPair>)this["Items"])[(int)this["Index"]];
                    return HandOut(args[0], new HostObject(KeyValuePair) { ["Key"] = current.Key, ["Value"] = current.Value });
                case "get_HasCurrent":
                    return Write(args[0], typeof(bool), (int)this["Index"] < ((List<StringPair>)this["Items"]).Count);
                case "MoveNext":
                    this["Index"] = (int)this["Index"] + 1;
                    return Write(args[0], typeof(bool), (int)this["Index"] < ((List<StringPair>)this["Items"]).Count);
                case "EnableAsync":
                    this["IsEnabled"] = Read(args[0], typeof(bool));
                    return HandOut(args[1], new HostObject(AsyncAction));
                case "RemoveAsync":
                    this["Removed"] = true;
                    return HandOut(args[0], new HostObject(AsyncAction));
                // There is no check that Completed is assigned only once; Windows rejects a second
                // assignment with E_ILLEGAL_DELEGATE_ASSIGNMENT.
                case "put_Completed":
                    // The work is done when the action is handed out, so the handler runs at once.
                    return Invoke(args[0], Pointer, (IntPtr)AsyncStatus.Completed);
                case "GetResults":
                    return 0;
                default:
                    return E_NOTIMPL;
            }
        }

        private static HostObject Iterate(IEnumerable<StringPair> items) => new(Iterator) { ["Items"] = items.ToList(), ["Index"] = 0 };

        /// <summary>
        /// Hands a new object out; its one reference goes to the receiver.
        /// </summary>
        private static int HandOut(IntPtr destination, HostObject host)
        {
            *(IntPtr*)destination = host.Pointer;
            return 0;
        }
    }
}
