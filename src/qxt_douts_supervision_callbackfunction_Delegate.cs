namespace InvokeLibQxt {
    using InvokeLibQxt.Internal;
    
    
    /// <summary>
    /// Wraps the cdecl output-supervision callback, whose single argument is a pointer to int data
    /// rather than an intHandler.
    /// </summary>
    public class qxt_douts_supervision_callbackfunction_Delegate : PInvoker.Marshal.DelegatePtr {
        
        /// <summary>
        /// This is the handler that receives the port data as an ArrayPtr&lt;int&gt;.
        /// </summary>
        private qxt_douts_supervision_callbackfunction_DelegateHandler _managedDelegate;
        
        /// <summary>
        /// This field keeps the thunk behind Pointer alive while native code may still call it.
        /// </summary>
        private qxt_douts_supervision_callbackfunction_Delegate.qxt_douts_supervision_callbackfunction_NativeDelegate _nativeDelegate;
        
        /// <summary>
        /// Native entry point. The ArrayPtr wraps port without copying and carries no element
        /// count, so the handler must know how many ints are valid.
        /// </summary>
        private void InvokeInternal([System.Runtime.InteropServices.InAttribute()] System.IntPtr port) {
            this.ReleasePins();
            // Zero becomes a null ArrayPtr rather than an empty array.
            PInvoker.Marshal.ArrayPtr<int> _port_unmarshaled = (port == global::System.IntPtr.Zero ? default(PInvoker.Marshal.ArrayPtr<int>) : new PInvoker.Marshal.ArrayPtr<int>(port));
            this._managedDelegate(_port_unmarshaled);
        }
        
        /// <summary>
        /// Delegate to call qxt_douts_supervision.callbackfunction
        /// </summary>
        /// <param name="port">Passed by InvokeLibQxt.qxt_douts_supervision.callbackfunction(ref int * port)</param>
        public void Invoke([System.Runtime.InteropServices.InAttribute()] PInvoker.Marshal.ArrayPtr<int> port) {
            // Pins held from the previous call are released first.
            this.ReleasePins();
            PInvoker.Marshal.IPinnable _port_pinnable;
            PInvoker.Marshal.IPin _port_pin = default(PInvoker.Marshal.IPin);
            global::System.IntPtr _port_native;
            try {
                // A null port gives a null pinnable, and zero is passed on.
                _port_pinnable = port;
                _port_native = global::System.IntPtr.Zero;
                if (_port_pinnable != null) {
                    // The pin is held for the duration of the native call and disposed in finally.
                    _port_pin = _port_pinnable.Pin();
                    _port_native = _port_pin.Pointer;
                }
                this._nativeDelegate(_port_native);
            }
            finally {
                if (_port_pin != null) {
                    _port_pin.Dispose();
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
        public qxt_douts_supervision_callbackfunction_Delegate(global::System.IntPtr pointer, bool accumulatePins) : 
                base(pointer, accumulatePins) {
            // The pointer must match a cdecl signature with one pointer argument.
            _nativeDelegate = (qxt_douts_supervision_callbackfunction_Delegate.qxt_douts_supervision_callbackfunction_NativeDelegate)(System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(pointer, typeof(qxt_douts_supervision_callbackfunction_Delegate.qxt_douts_supervision_callbackfunction_NativeDelegate)));
            // Making Invoke the managed delegate means calls go out to native code.
            _managedDelegate = Invoke;
        }
        
        /// <summary>
        /// Constructor for the delegate container when the native function pointer is known unknown. 
        ///Used when implementing the delegate.
        ///     
        /// </summary>
        /// <param name="pointer">the unmanaged function pointer for the delegate</param>
        public qxt_douts_supervision_callbackfunction_Delegate(global::System.IntPtr pointer) : 
                base(pointer) {
            _nativeDelegate = (qxt_douts_supervision_callbackfunction_Delegate.qxt_douts_supervision_callbackfunction_NativeDelegate)(System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(pointer, typeof(qxt_douts_supervision_callbackfunction_Delegate.qxt_douts_supervision_callbackfunction_NativeDelegate)));
            _managedDelegate = Invoke;
        }
        
        /// <summary>
        /// Constructor for the delegate container when the delegate instance is known. 
        ///Used when something implements the resulting delegate. For delegates passed into other methods.
        ///     
        /// </summary>
        /// <param name="delegateInstance">the delegate instance</param>
        public qxt_douts_supervision_callbackfunction_Delegate(InvokeLibQxt.qxt_douts_supervision_callbackfunction_DelegateHandler delegateInstance) {
            this._nativeDelegate = new InvokeLibQxt.qxt_douts_supervision_callbackfunction_Delegate.qxt_douts_supervision_callbackfunction_NativeDelegate(InvokeInternal);
            this._managedDelegate = delegateInstance;
            // The exposed pointer stays valid only while this instance is alive.
            this.Pointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(_nativeDelegate);
        }
        
        /// <summary>
        /// Constructor for the delegate container when the delegate instance is known. 
        ///Used when something implements the resulting delegate. For delegates passed into other methods.
        ///     
        /// </summary>
        /// <param name="delegateInstance">the delegate instance</param>
        /// <param name="accumulatePins">Whether passed parameters should be pinned for marshalling out of the native function</param>
        public qxt_douts_supervision_callbackfunction_Delegate(InvokeLibQxt.qxt_douts_supervision_callbackfunction_DelegateHandler delegateInstance, bool accumulatePins) : 
                base(accumulatePins) {
            this._nativeDelegate = new InvokeLibQxt.qxt_douts_supervision_callbackfunction_Delegate.qxt_douts_supervision_callbackfunction_NativeDelegate(InvokeInternal);
            this._managedDelegate = delegateInstance;
            this.Pointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(_nativeDelegate);
        }
        
        /// <summary>
        /// Copy constructor to ensure the lifetime of the delegate.. Implemented for derived classes using PInvokeGenerator.
        ///     
        /// </summary>
        /// <param name="h">delegate to retain references to</param>
        protected qxt_douts_supervision_callbackfunction_Delegate(InvokeLibQxt.qxt_douts_supervision_callbackfunction_Delegate h) {
            this._managedDelegate = h._managedDelegate;
            this._nativeDelegate = h._nativeDelegate;
            // Reuses the other instance's native delegate, so the same handler stays reachable.
            this.Pointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(_nativeDelegate);
        }
        
        /// <summary>
        /// Signature for the qxt_douts_supervision_callbackfunction PInvoke delegate.
        /// </summary>
        [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private delegate void qxt_douts_supervision_callbackfunction_NativeDelegate([System.Runtime.InteropServices.InAttribute()] System.IntPtr port);
    }
}
