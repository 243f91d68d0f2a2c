// Stand-in for the marshalling runtime of the generated code (namespace PInvoker.Marshal), written from its callers.
namespace PInvoker.Marshal {
    using System;
    
    
    /// <summary>
    /// Base of the generated callback wrappers: Pointer is the native function pointer, either
    /// given or made by the derived class for its managed handler. The derived class keeps the
    /// delegate behind Pointer alive, so the pin holds nothing of its own, and this stand-in keeps
    /// no pins between calls whatever accumulatePins says.
    /// </summary>
    public abstract class DelegatePtr : IPinnable {
        
        protected DelegatePtr() {
        }
        
        protected DelegatePtr(bool accumulatePins) {
        }
        
        protected DelegatePtr(IntPtr pointer) {
            this.Pointer = pointer;
        }
        
        protected DelegatePtr(IntPtr pointer, bool accumulatePins) {
            this.Pointer = pointer;
        }
        
        public IntPtr Pointer { get; protected set; }
        
        public IPin Pin() {
            return new FixedPin(this.Pointer);
        }
        
        protected void ReleasePins() {
        }
    }
}
