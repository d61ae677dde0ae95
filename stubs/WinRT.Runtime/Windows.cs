// Replacement for the Windows types that part 2 names: the Windows.Foundation types it calls
// (events, deferrals, awaiting an IAsyncAction) and plain declarations of those it only names.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using WinRT;

namespace Windows.Foundation
{
    public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);

    [StructLayout(LayoutKind.Sequential)]
    public struct Point
    {
        public float X;
        public float Y;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct Rect
    {
        public float X;
        public float Y;
        public float Width;
        public float Height;
    }

    public enum AsyncStatus
    {
        Started = 0,
        Completed = 1,
        Canceled = 2,
        Error = 3,
    }

    /// <summary>
    /// A native deferral: Complete is slot 6, after IInspectable.
    /// </summary>
    [DeferralRcwFactory]
    public sealed class Deferral
    {
        private readonly IObjectReference _obj;

        internal Deferral(IObjectReference objRef) => _obj = objRef.As(WinRT.Interop.IID.IID_IInspectable);

        public unsafe void Complete()
        {
            IntPtr thisPtr = _obj.ThisPtr;
            ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged<IntPtr, int>)(*(IntPtr**)thisPtr)[6])(thisPtr));
        }

        private sealed class DeferralRcwFactoryAttribute : WinRTImplementationTypeRcwFactoryAttribute
        {
            public override object CreateInstance(IObjectReference objRef) => new Deferral(objRef);
        }
    }

    /// <summary>
    /// A native IAsyncAction: after IInspectable, put_Completed (slot 6), get_Completed (7) and
    /// GetResults (8), which returns the operation's HRESULT.
    /// </summary>
    [AsyncAction.RcwFactory]
    public interface IAsyncAction
    {
    }

    /// <summary>
    /// Empty in this stub, whereas the Windows interface declares Completed and GetResults and
    /// inherits IAsyncInfo.
    /// </summary>
    public interface IAsyncOperation<TResult>
    {
    }

    internal sealed class AsyncAction : IAsyncAction
    {
        private readonly IObjectReference _obj;

        private AsyncAction(IObjectReference objRef) => _obj = objRef.As(WinRT.Interop.IID.IID_IInspectable);

        /// <summary>
        /// Completes when the native action reports its completion to the handler it is given.
        /// </summary>
        public unsafe Task AsTask()
        {
            var completion = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
            IntPtr handler = WinRT.Interop.NativeDelegate.Create((info, status) =>
            {
                switch ((AsyncStatus)(int)status)
                {
                    case AsyncStatus.Canceled:
                        completion.TrySetCanceled();
                        break;
                    default:
                        IntPtr thisPtr = _obj.ThisPtr;
                        int hr = ((delegate* unmanaged<IntPtr, int>)(*(IntPtr**)thisPtr)[8])(thisPtr);
                        if (hr < 0)
                        {
                            completion.TrySetException(System.Runtime.InteropServices.Marshal.GetExceptionForHR(hr));
                        }
                        else
                        {
                            completion.TrySetResult();
                        }
                        break;
                }
            });
            try
            {
                IntPtr thisPtr = _obj.ThisPtr;
                ExceptionHelpers.ThrowExceptionForHR(((delegate* unmanaged<IntPtr, IntPtr, int>)(*(IntPtr**)thisPtr)[6])(thisPtr, handler));
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.Release(handler);
            }
            return completion.Task;
        }

        internal sealed class RcwFactoryAttribute : WinRTImplementationTypeRcwFactoryAttribute
        {
            public override object CreateInstance(IObjectReference objRef) => new AsyncAction(objRef);
        }
    }
}

namespace Windows.Foundation.Metadata
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class OverloadAttribute(string method) : Attribute
    {
    }
}

namespace Windows.Foundation.Collections
{
    /// <summary>
    /// The native collection interfaces that enumerating an IIterable of string pairs calls, each
    /// after IInspectable: IIterable.First (6); IIterator.get_Current (6), get_HasCurrent (7),
    /// MoveNext (8); IKeyValuePair.get_Key (6), get_Value (7).
    /// </summary>
    public static class IterableSlots
    {
        public const int First = 6;
        public const int Current = 6;
        public const int HasCurrent = 7;
        public const int MoveNext = 8;
        public const int Key = 6;
        public const int Value = 7;
    }
}

namespace System
{
    public static class WindowsRuntimeSystemExtensions
    {
        /// <summary>
        /// Only this stub's own AsyncAction can be awaited: any other IAsyncAction fails the cast
        /// with InvalidCastException, whereas the Windows Runtime extension accepts every
        /// IAsyncAction.
        /// </summary>
        public static Task AsTask(this global::Windows.Foundation.IAsyncAction source) => ((global::Windows.Foundation.AsyncAction)source).AsTask();

        public static TaskAwaiter GetAwaiter(this global::Windows.Foundation.IAsyncAction source) => source.AsTask().GetAwaiter();
    }
}

namespace Windows.Storage.Streams
{
    public interface IRandomAccessStream
    {
    }
}

namespace Windows.UI
{
    /// <summary>
    /// Empty in this stub, unlike Windows.UI.Color, which carries A, R, G and B byte fields.
    /// </summary>
    public struct Color
    {
    }
}

namespace Windows.UI.Core
{
    public sealed class CoreCursor
    {
    }

    public sealed class CoreWindow
    {
    }
}

namespace Windows.ApplicationModel.DataTransfer
{
    /// <summary>
    /// No members here, whereas the Windows enum names None, Copy, Move and Link.
    /// </summary>
    public enum DataPackageOperation : uint
    {
    }
}

namespace Windows.ApplicationModel.DataTransfer.DragDrop.Core
{
    public sealed class CoreDragInfo
    {
    }

    public sealed class CoreDragUIOverride
    {
    }
}
