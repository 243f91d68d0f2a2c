namespace InvokeLibQxt {
    using InvokeLibQxt.Internal;
    
    
    /// <summary>
    /// Wraps the cdecl callback for digital-input interrupts, which takes a pointer to an
    /// intHandler. It can call a native function pointer or expose a managed handler to native
    /// code.
    /// </summary>
    public class qxt_din_interrupts_interruptHandler_Delegate : PInvoker.Marshal.DelegatePtr {
        
        /// <summary>
        /// This is the handler that InvokeInternal calls. The pointer constructors set it to
        /// Invoke.
        /// </summary>
        private qxt_din_interrupts_interruptHandler_DelegateHandler _managedDelegate;
        
        /// <summary>
        /// Holding this field stops the callback thunk behind Pointer from being collected while
        /// native code may still call it.
        /// </summary>
        private qxt_din_interrupts_interruptHandler_Delegate.qxt_din_interrupts_interruptHandler_NativeDelegate _nativeDelegate;
        
        /// <summary>
        /// Native code calls in here. The intHandler wraps the caller's memory in place and is
        /// valid only for the duration of the callback.
        /// </summary>
        private void InvokeInternal([System.Runtime.InteropServices.InAttribute()] System.IntPtr intHand) {
            this.ReleasePins();
            // A null native pointer reaches the handler as null.
            intHandler _intHand_unmarshaled = (intHand == global::System.IntPtr.Zero ? default(intHandler) : new intHandler(intHand));
            this._managedDelegate(_intHand_unmarshaled);
        }
        
        /// <summary>
        /// Delegate to call qxt_din_interrupts.interruptHandler
        /// </summary>
        /// <param name="intHand">Passed by InvokeLibQxt.qxt_din_interrupts.interruptHandler(ref InvokeLibQxt.intHandler intHand)</param>
        public void Invoke([System.Runtime.InteropServices.InAttribute()] InvokeLibQxt.intHandler intHand) {
            // Pins held from the previous call are released first.
            this.ReleasePins();
            PInvoker.Marshal.IPinnable _intHand_pinnable;
            PInvoker.Marshal.IPin _intHand_pin = default(PInvoker.Marshal.IPin);
            global::System.IntPtr _intHand_native;
            try {
                _intHand_pinnable = intHand;
                _intHand_native = global::System.IntPtr.Zero;
                if (_intHand_pinnable != null) {
                    // The pin lasts only for the native call and is disposed in finally.
                    _intHand_pin = _intHand_pinnable.Pin();
                    _intHand_native = _intHand_pin.Pointer;
                }
                // If intHand was null, native code receives a zero pointer.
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
        public qxt_din_interrupts_interruptHandler_Delegate(global::System.IntPtr pointer, bool accumulatePins) : 
                base(pointer, accumulatePins) {
            // The native function must be cdecl and take exactly one pointer argument.
            _nativeDelegate = (qxt_din_interrupts_interruptHandler_Delegate.qxt_din_interrupts_interruptHandler_NativeDelegate)(System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(pointer, typeof(qxt_din_interrupts_interruptHandler_Delegate.qxt_din_interrupts_interruptHandler_NativeDelegate)));
            // Sending the managed delegate to Invoke turns this instance into a caller of the
            // native function.
            _managedDelegate = Invoke;
        }
        
        /// <summary>
        /// Constructor for the delegate container when the native function pointer is known unknown. 
        ///Used when implementing the delegate.
        ///     
        /// </summary>
        /// <param name="pointer">the unmanaged function pointer for the delegate</param>
        public qxt_din_interrupts_interruptHandler_Delegate(global::System.IntPtr pointer) : 
                base(pointer) {
            _nativeDelegate = (qxt_din_interrupts_interruptHandler_Delegate.qxt_din_interrupts_interruptHandler_NativeDelegate)(System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(pointer, typeof(qxt_din_interrupts_interruptHandler_Delegate.qxt_din_interrupts_interruptHandler_NativeDelegate)));
            _managedDelegate = Invoke;
        }
        
        /// <summary>
        /// Constructor for the delegate container when the delegate instance is known. 
        ///Used when something implements the resulting delegate. For delegates passed into other methods.
        ///     
        /// </summary>
        /// <param name="delegateInstance">the delegate instance</param>
        public qxt_din_interrupts_interruptHandler_Delegate(InvokeLibQxt.qxt_din_interrupts_interruptHandler_DelegateHandler delegateInstance) {
            this._nativeDelegate = new InvokeLibQxt.qxt_din_interrupts_interruptHandler_Delegate.qxt_din_interrupts_interruptHandler_NativeDelegate(InvokeInternal);
            this._managedDelegate = delegateInstance;
            // Pointer stays valid as long as this object, which holds _nativeDelegate, is alive.
            this.Pointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(_nativeDelegate);
        }
        
        /// <summary>
        /// Constructor for the delegate container when the delegate instance is known. 
        ///Used when something implements the resulting delegate. For delegates passed into other methods.
        ///     
        /// </summary>
        /// <param name="delegateInstance">the delegate instance</param>
        /// <param name="accumulatePins">Whether passed parameters should be pinned for marshalling out of the native function</param>
        public qxt_din_interrupts_interruptHandler_Delegate(InvokeLibQxt.qxt_din_interrupts_interruptHandler_DelegateHandler delegateInstance, bool accumulatePins) : 
                base(accumulatePins) {
            this._nativeDelegate = new InvokeLibQxt.qxt_din_interrupts_interruptHandler_Delegate.qxt_din_interrupts_interruptHandler_NativeDelegate(InvokeInternal);
            this._managedDelegate = delegateInstance;
            this.Pointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(_nativeDelegate);
        }
        
        /// <summary>
        /// Copy constructor to ensure the lifetime of the delegate.. Implemented for derived classes using PInvokeGenerator.
        ///     
        /// </summary>
        /// <param name="h">delegate to retain references to</param>
        protected qxt_din_interrupts_interruptHandler_Delegate(InvokeLibQxt.qxt_din_interrupts_interruptHandler_Delegate h) {
            this._managedDelegate = h._managedDelegate;
            this._nativeDelegate = h._nativeDelegate;
            // Shares the other instance's delegates, so both pointers reach the same handler.
            this.Pointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(_nativeDelegate);
        }
        
        /// <summary>
        /// Signature for the qxt_din_interrupts_interruptHandler PInvoke delegate.
        /// </summary>
        [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private delegate void qxt_din_interrupts_interruptHandler_NativeDelegate([System.Runtime.InteropServices.InAttribute()] System.IntPtr intHand);
    }
}
