/*
 * Wraps a cdecl native callback that takes a pointer to an int array, so it can be called from
 * either side. Built from a native pointer, Invoke pins the managed array, passes its address to
 * the native function, and unpins once the call returns. Built from a managed handler,
 * InvokeInternal is exposed as the function pointer: it wraps the raw pointer as an array and
 * passes it to the handler. Both paths call ReleasePins before doing anything else.
 */
using PInvoker.Marshal;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InvokeLibQxt
{
	public class qxt_width_detection_Callback_function_Delegate : DelegatePtr
	{
		/// <summary>
		/// The calling convention must match the native side's, or the stack is unbalanced on every
		/// call.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void qxt_width_detection_Callback_function_NativeDelegate([In] IntPtr parameter1);
		
		private qxt_width_detection_Callback_function_DelegateHandler _managedDelegate;
		/// <summary>
		/// Holding this field keeps the delegate reachable, so the function pointer given to native
		/// code stays valid for this object's lifetime.
		/// </summary>
		private qxt_width_detection_Callback_function_NativeDelegate _nativeDelegate;
        
		private void InvokeInternal([In] IntPtr parameter1)
		{
			ReleasePins();
			// A zero pointer reaches the handler as null. The wrapper is disposed when the handler
			// returns, so the handler should not keep it.
			using (ArrayPtr<int> array = parameter1 != IntPtr.Zero ? new ArrayPtr<int>(parameter1) : null)
			{
				_managedDelegate.Invoke(array);
			}
		}
		
		public void Invoke([In] ArrayPtr<int> parameter1)
		{
			ReleasePins();
			IPinnable pinnable = parameter1;
			// A null array passes a zero pointer. The pin lasts only for the native call.
			using (IPin pin = pinnable != null ? pinnable.Pin() : null)
			{
				IntPtr ptr = pin != null ? pin.Pointer : IntPtr.Zero;
				_nativeDelegate(ptr);
			}
		}
		
		public qxt_width_detection_Callback_function_Delegate(IntPtr pointer, bool accumulatePins) : base(pointer, accumulatePins)
		{
			this._nativeDelegate = (qxt_width_detection_Callback_function_NativeDelegate)Marshal.GetDelegateForFunctionPointer(pointer, typeof(qxt_width_detection_Callback_function_NativeDelegate));
			// The managed handler forwards to the native function, so both construction paths
			// expose the same handler shape.
			this._managedDelegate = Invoke;
		}
		
		public qxt_width_detection_Callback_function_Delegate(IntPtr pointer) : base(pointer)
		{
			this._nativeDelegate = (qxt_width_detection_Callback_function_NativeDelegate)Marshal.GetDelegateForFunctionPointer(pointer, typeof(qxt_width_detection_Callback_function_NativeDelegate));
			this._managedDelegate = Invoke;
		}
		
		public qxt_width_detection_Callback_function_Delegate(qxt_width_detection_Callback_function_DelegateHandler delegateInstance)
		{
			_nativeDelegate = InvokeInternal;
			_managedDelegate = delegateInstance;
			Pointer = Marshal.GetFunctionPointerForDelegate(_nativeDelegate);
		}
		
		public qxt_width_detection_Callback_function_Delegate(qxt_width_detection_Callback_function_DelegateHandler delegateInstance, bool accumulatePins) : base(accumulatePins)
		{
			_nativeDelegate = InvokeInternal;
			_managedDelegate = delegateInstance;
			Pointer = Marshal.GetFunctionPointerForDelegate(_nativeDelegate);
		}
		
		protected qxt_width_detection_Callback_function_Delegate(qxt_width_detection_Callback_function_Delegate h)
		{
			// The copy shares both delegates and recomputes Pointer from the shared native
			// delegate.
			_managedDelegate = h._managedDelegate;
			_nativeDelegate = h._nativeDelegate;
			Pointer = Marshal.GetFunctionPointerForDelegate(_nativeDelegate);
		}
	}
}
