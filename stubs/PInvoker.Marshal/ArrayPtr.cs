// Stand-in for the marshalling runtime of the generated code (namespace PInvoker.Marshal), written from its callers.
namespace PInvoker.Marshal {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// An array of T in unmanaged memory, allocated here or wrapped. It carries no length: the
    /// caller knows how many elements are valid.
    /// </summary>
    public class ArrayPtr<T> : UnmanagedBlock
        where T : struct {
        
        private static readonly int Size = Marshal.SizeOf<T>();
        
        public ArrayPtr(IntPtr pointer) : 
                base(pointer) {
        }
        
        public ArrayPtr(int length) : 
                base(length * Size) {
        }
        
        public T this[int index] {
            get {
                return Marshal.PtrToStructure<T>(this.Address + index * Size);
            }
            set {
                Marshal.StructureToPtr(value, this.Address + index * Size, false);
            }
        }
    }
    
    public class ByteArrayPtr : ArrayPtr<byte> {
        
        public ByteArrayPtr(IntPtr pointer) : 
                base(pointer) {
        }
        
        public ByteArrayPtr(int length) : 
                base(length) {
        }
    }
    
    public class ShortArrayPtr : ArrayPtr<short> {
        
        public ShortArrayPtr(IntPtr pointer) : 
                base(pointer) {
        }
        
        public ShortArrayPtr(int length) : 
                base(length) {
        }
    }
}
