// Stand-in for the marshalling runtime of the generated code (namespace PInvoker.Marshal), written from its callers.
namespace PInvoker.Marshal {
    using System;
    
    
    /// <summary>
    /// A block of unmanaged memory that is either allocated here, zero-filled and freed on
    /// Dispose, or only wrapped and never freed.
    /// </summary>
    public abstract class UnmanagedBlock : IPinnable, IDisposable {
        
        private bool _owned;
        
        protected UnmanagedBlock(IntPtr pointer) {
            this.Address = pointer;
        }
        
        protected UnmanagedBlock(int size) {
            this.Address = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            this._owned = true;
            System.Runtime.InteropServices.Marshal.Copy(new byte[size], 0, this.Address, size);
        }
        
        protected IntPtr Address { get; private set; }
        
        public IPin Pin() {
            return new FixedPin(this.Address);
        }
        
        public void Dispose() {
            if (this._owned) {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(this.Address);
                this._owned = false;
                this.Address = IntPtr.Zero;
            }
        }
    }
}
