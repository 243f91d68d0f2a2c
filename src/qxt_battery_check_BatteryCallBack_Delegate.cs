namespace InvokeLibQxt {
    using InvokeLibQxt.Internal;
    
    
    /// <summary>
    /// Wraps a native cdecl callback that takes a pointer to an intHandler block. It works in two
    /// directions: it can call into a native function pointer, or it can expose a managed handler
    /// as a function pointer for native code to call.
    /// </summary>
    public class qxt_battery_check_BatteryCallBack_Delegate : PInvoker.Marshal.DelegatePtr {
        
        /// <summary>
        /// This is the handler that InvokeInternal calls. In the pointer constructors it is set to
        /// Invoke, so managed calls go out to native code.
        /// </summary>
        private qxt_battery_check_BatteryCallBack_DelegateHandler _managedDelegate;
        
        /// <summary>
        /// This field keeps the native-signature delegate reachable. If it were collected while
        /// native code still held Pointer, a later callback would jump into freed thunk memory.
        /// </summary>
        private qxt_battery_check_BatteryCallBack_Delegate.qxt_battery_check_BatteryCallBack_NativeDelegate _nativeDelegate;
        
        /// <summary>
        /// This is the entry point native code calls through Pointer. The raw pointer is wrapped
        /// without being copied, so the handler reads and writes the caller's memory directly.
        /// </summary>
        private void InvokeInternal([System.Runtime.InteropServices.InAttribute()] System.IntPtr intHand) {
            // Pins accumulated by an earlier call are released before this call runs.
            this.ReleasePins();
            // A null pointer from native code reaches the handler as null rather than as a
            // wrapper around address zero.
            intHandler _intHand_unmarshaled = (intHand == global::System.IntPtr.Zero ? default(intHandler) : new intHandler(intHand));
            this._managedDelegate(_intHand_unmarshaled);
        }
        
        /// <summary>
        /// Delegate to call Qxt_battery_check.BatteryCallBack
        /// </summary>
        /// <param name="intHand">Passed by InvokeLibQxt.qxt_battery_check.BatteryCallBack(ref InvokeLibQxt.intHandler intHand)</param>
        public void Invoke([System.Runtime.InteropServices.InAttribute()] InvokeLibQxt.intHandler intHand) {
            // Pins kept from the previous call are dropped at the start of each new call.
            this.ReleasePins();
            PInvoker.Marshal.IPinnable _intHand_pinnable;
            PInvoker.Marshal.IPin _intHand_pin = default(PInvoker.Marshal.IPin);
            global::System.IntPtr _intHand_native;
            try {
                // A null intHand gives a null pinnable, and zero is passed to native code.
                _intHand_pinnable = intHand;
                _intHand_native = global::System.IntPtr.Zero;
                if (_intHand_pinnable != null) {
                    // The pin keeps the managed memory fixed while native code runs. It is
                    // disposed in the finally block even if the callee throws.
                    _intHand_pin = _intHand_pinnable.Pin();
                    _intHand_native = _intHand_pin.Pointer;
                }
                this._nativeDelegate(_intHand_native);
            }
            finally {
                if (_intHand_pin != null) {
                    _intHand_pin.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Constructor for the delegate container when the native function pointer is known. 
        ///Used when implementing the delegate.
        ///     
        /// </summary>
        /// <param name="pointer">the unmanaged function pointer for the delegate</param>
        /// <param name="accumulatePins">Whether passed parameters should be pinned for marshalling to the native function</param>
        public qxt_battery_check_BatteryCallBack_Delegate(global::System.IntPtr pointer, bool accumulatePins) : 
                base(pointer, accumulatePins) {
            // The pointer must refer to a cdecl function taking one pointer argument. A mismatched
            // signature corrupts the stack at call time.
            _nativeDelegate = (qxt_battery_check_BatteryCallBack_Delegate.qxt_battery_check_BatteryCallBack_NativeDelegate)(System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(pointer, typeof(qxt_battery_check_BatteryCallBack_Delegate.qxt_battery_check_BatteryCallBack_NativeDelegate)));
            // Routing the managed delegate to Invoke makes this instance a plain caller of the
            // native function.
            _managedDelegate = Invoke;
        }
        
        /// <summary>
        /// Constructor for the delegate container when the native function pointer is known unknown. 
        ///Used when implementing the delegate.
        ///     
        /// </summary>
        /// <param name="pointer">the unmanaged function pointer for the delegate</param>
        public qxt_battery_check_BatteryCallBack_Delegate(global::System.IntPtr pointer) : 
                base(pointer) {
            _nativeDelegate = (qxt_battery_check_BatteryCallBack_Delegate.qxt_battery_check_BatteryCallBack_NativeDelegate)(System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(pointer, typeof(qxt_battery_check_BatteryCallBack_Delegate.qxt_battery_check_BatteryCallBack_NativeDelegate)));
            _managedDelegate = Invoke;
        }
        
        /// <summary>
        /// Constructor for the delegate container when the delegate instance is known. 
        ///Used when something implements the resulting delegate. For delegates passed into other methods.
        ///     
        /// </summary>
        /// <param name="delegateInstance">the delegate instance</param>
        public qxt_battery_check_BatteryCallBack_Delegate(InvokeLibQxt.qxt_battery_check_BatteryCallBack_DelegateHandler delegateInstance) {
            this._nativeDelegate = new InvokeLibQxt.qxt_battery_check_BatteryCallBack_Delegate.qxt_battery_check_BatteryCallBack_NativeDelegate(InvokeInternal);
            this._managedDelegate = delegateInstance;
            // Pointer stays valid only while this object, and with it _nativeDelegate, is alive.
            this.Pointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(_nativeDelegate);
        }
        
        /// <summary>
        /// Constructor for the delegate container when the delegate instance is known. 
        ///Used when something implements the resulting delegate. For delegates passed into other methods.
        ///     
        /// </summary>
        /// <param name="delegateInstance">the delegate instance</param>
        /// <param name="accumulatePins">Whether passed parameters should be pinned for marshalling out of the native function</param>
        public qxt_battery_check_BatteryCallBack_Delegate(InvokeLibQxt.qxt_battery_check_BatteryCallBack_DelegateHandler delegateInstance, bool accumulatePins) : 
                base(accumulatePins) {
            this._nativeDelegate = new InvokeLibQxt.qxt_battery_check_BatteryCallBack_Delegate.qxt_battery_check_BatteryCallBack_NativeDelegate(InvokeInternal);
            this._managedDelegate = delegateInstance;
            this.Pointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(_nativeDelegate);
        }
        
        /// <summary>
        /// Copy constructor to ensure the lifetime of the delegate.. Implemented for derived classes using PInvokeGenerator.
        ///     
        /// </summary>
        /// <param name="h">delegate to retain references to</param>
        protected qxt_battery_check_BatteryCallBack_Delegate(InvokeLibQxt.qxt_battery_check_BatteryCallBack_Delegate h) {
            this._managedDelegate = h._managedDelegate;
            this._nativeDelegate = h._nativeDelegate;
            // This requests a function pointer for the same shared native delegate, so both
            // objects route to the same handler.
            this.Pointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(_nativeDelegate);
        }
        
        /// <summary>
        /// Signature for the qxt_battery_check_BatteryCallBack PInvoke delegate.
        /// </summary>
        [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private delegate void qxt_battery_check_BatteryCallBack_NativeDelegate([System.Runtime.InteropServices.InAttribute()] System.IntPtr intHand);
    }
}
