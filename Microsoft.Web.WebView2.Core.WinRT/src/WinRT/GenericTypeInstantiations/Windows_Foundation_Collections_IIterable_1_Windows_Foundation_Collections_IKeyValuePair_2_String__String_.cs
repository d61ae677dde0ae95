using System;
using System.Collections.Generic;
using ABI.Microsoft.Web.WebView2.Core;
using Windows.Foundation.Collections;

namespace WinRT.GenericTypeInstantiations
{
    /// <summary>
    /// The projection's instantiation of IIterable&lt;IKeyValuePair&lt;String, String&gt;&gt;: registers
    /// its IID and how an element, a native IKeyValuePair&lt;String, String&gt;, becomes a
    /// KeyValuePair&lt;string, string&gt;.
    /// </summary>
    internal static class Windows_Foundation_Collections_IIterable_1_Windows_Foundation_Collections_IKeyValuePair_2_String__String_
    {
        private static readonly bool _initialized = ABI.System.Collections.Generic.IEnumerableMethods<KeyValuePair<string, string>>.InitRcwHelper(
            new Guid("E9BDAAF0-CBF6-5C72-BE90-29CBF3A1319B"),
            pair =>
            {
                IObjectReference objRef = IObjectReference.FromAbi(pair);
                using (objRef)
                {
                    return new KeyValuePair<string, string>(NativeCall.GetString(objRef, IterableSlots.Key), NativeCall.GetString(objRef, IterableSlots.Value));
                }
            });

        internal static bool EnsureInitialized() => _initialized;
    }
}
