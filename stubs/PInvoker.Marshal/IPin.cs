// Stand-in for the marshalling runtime of the generated code (namespace PInvoker.Marshal), written from its callers.
namespace PInvoker.Marshal {
    using System;
    
    
    /// <summary>
    /// A pointer that stays valid until the pin is disposed.
    /// </summary>
    public interface IPin : IDisposable {
        
        IntPtr Pointer { get; }
    }
    
    /// <summary>
    /// Something that can hand out a pointer to its unmanaged memory for a native call.
    /// </summary>
    public interface IPinnable {
        
        IPin Pin();
    }
    
    /// <summary>
    /// The pin of memory that does not move: unmanaged memory or a callback thunk. Disposing it
    /// frees nothing; the memory belongs to whoever handed out the pin.
    /// </summary>
    internal sealed class FixedPin : IPin {
        
        public FixedPin(IntPtr pointer) {
            this.Pointer = pointer;
        }
        
        public IntPtr Pointer { get; }
        
        public void Dispose() {
        }
    }
}
