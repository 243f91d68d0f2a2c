using PInvoker.Marshal;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InvokeLibQxt
{
	public class qxt_width_detection_Callback_function_Delegate : DelegatePtr
	{
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void f([In] IntPtr parameter1);
		
		private qxt_width_detection_Callback_function_DelegateHandler _managedDelegate;
		private f _nativeDelegate;
        
		private void InvokeInternal([In] IntPtr parameter1)
		{
			// Runs on the native-to-managed path; releases pins left from an earlier call before
			// the handler runs.
			ReleasePins();
			// A null native pointer reaches the handler as null rather than as a wrapper around
			// address zero.
			using (ArrayPtr<int> ptr_int_1 = ((parameter1 != IntPtr.Zero) ? new ArrayPtr<int>(parameter1) : null))
			{
				_managedDelegate.Invoke(ptr_int_1);
			}
		}
		
		public void Invoke([In] ArrayPtr<int> parameter1)
		{
			ReleasePins();
			f nativeDelegate = _nativeDelegate;
			IPinnable pinnable_int_ = parameter1;
			// The pin lasts only for the native call; a null array is passed as a zero pointer.
			using (IPin ipin_int_ = ((pinnable_int_ != null) ? pinnable_int_.Pin() : null))
			{
				IntPtr ptr = ((ipin_int_ != null) ? ipin_int_.Pointer : IntPtr.Zero);
				nativeDelegate(ptr);
			}
		}
		
		public qxt_width_detection_Callback_function_Delegate(IntPtr pointer, bool accumulatePins) : base(pointer, accumulatePins)
		{
			// Wraps an existing native function so Invoke can call it; the handler is pointed back
			// at Invoke.
			this._nativeDelegate = (f)Marshal.GetDelegateForFunctionPointer(pointer, typeof(f));
			this._managedDelegate = Invoke;
		}
		
		public qxt_width_detection_Callback_function_Delegate(IntPtr pointer) : base(pointer)
		{
			this._nativeDelegate = (f)Marshal.GetDelegateForFunctionPointer(pointer, typeof(f));
			this._managedDelegate = Invoke;
		}
		
		public qxt_width_detection_Callback_function_Delegate(qxt_width_detection_Callback_function_DelegateHandler delegateInstance)
		{
			_nativeDelegate = InvokeInternal;
			_managedDelegate = delegateInstance;
			// The delegate stays referenced by this field so it is not collected while native code
			// holds the pointer.
			Pointer = Marshal.GetFunctionPointerForDelegate(_nativeDelegate);
		}
		
		public qxt_width_detection_Callback_function_Delegate(qxt_width_detection_Callback_function_DelegateHandler delegateInstance, bool accumulatePins) : base(accumulatePins)
		{
			_nativeDelegate = InvokeInternal;
			_managedDelegate = delegateInstance;
			Pointer = Marshal.GetFunctionPointerForDelegate(_nativeDelegate);
		}
		
		/// <summary>
		/// Shares both delegates with the source and takes the function pointer from the shared
		/// delegate.
		/// </summary>
		protected qxt_width_detection_Callback_function_Delegate(qxt_width_detection_Callback_function_Delegate h)
		{
			_managedDelegate = h._managedDelegate;
			_nativeDelegate = h._nativeDelegate;
			Pointer = Marshal.GetFunctionPointerForDelegate(_nativeDelegate);
		}
	}
}
