// Stand-in for the marshalling runtime of the generated code (namespace PInvoker.Marshal), written from its callers.
namespace PInvoker.Marshal {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// A struct, or an array of structs, in unmanaged memory. The generated wrappers derive from
    /// it and read and write their fields at byte offsets.
    /// </summary>
    public abstract class StructPtr<T> : UnmanagedBlock
        where T : struct {
        
        private static readonly int Size = Marshal.SizeOf<T>();
        
        protected StructPtr() : 
                this(1) {
        }
        
        protected StructPtr(T value) : 
                this(1) {
            Marshal.StructureToPtr(value, this.Address, false);
        }
        
        protected StructPtr(IntPtr pointer) : 
                base(pointer) {
        }
        
        protected StructPtr(T[] values) : 
                this(values.Length) {
            for (int i = 0; i < values.Length; i++) {
                Marshal.StructureToPtr(values[i], this.Address + i * Size, false);
            }
        }
        
        protected StructPtr(int arraySize) : 
                base(arraySize * Size) {
        }
        
        /// <summary>
        /// A second view of the other wrapper's memory; it frees nothing.
        /// </summary>
        protected StructPtr(StructPtr<T> other) : 
                base(other.Address) {
        }
        
        protected abstract StructPtr<T> CreateInstance(IntPtr pointer);
        
        /// <summary>
        /// Element index of an array allocation, as a view made by CreateInstance.
        /// </summary>
        protected StructPtr<T> GetAtIndex(int index) {
            return this.CreateInstance(this.Address + index * Size);
        }
        
        /// <summary>
        /// Copies the memory into a managed value and pins the memory it was read from.
        /// </summary>
        public IPin ToStruct(out T value) {
            value = Marshal.PtrToStructure<T>(this.Address);
            return this.Pin();
        }
        
        protected int ReadInt32FromField(int offset) {
            return Marshal.ReadInt32(this.Address, offset);
        }
        
        protected void WriteInt32ToField(int offset, int value) {
            Marshal.WriteInt32(this.Address, offset, value);
        }
        
        protected short ReadInt16FromField(int offset) {
            return Marshal.ReadInt16(this.Address, offset);
        }
        
        protected void WriteInt16ToField(int offset, short value) {
            Marshal.WriteInt16(this.Address, offset, value);
        }
        
        protected byte ReadByteFromField(int offset) {
            return Marshal.ReadByte(this.Address, offset);
        }
        
        protected void WriteByteToField(int offset, byte value) {
            Marshal.WriteByte(this.Address, offset, value);
        }
        
        /// <summary>
        /// A view of the memory at offset, such as an array field; it frees nothing.
        /// </summary>
        protected P GetPinnableFromField<P>(int offset)
            where P : IPinnable {
            return (P)Activator.CreateInstance(typeof(P), this.Address + offset);
        }
    }
}
