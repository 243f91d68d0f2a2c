namespace InvokeLibQxt {
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using InvokeLibQxt.Internal;
    using PInvoker.Marshal;
    
    
    /// <summary>
    /// Six fixed 32-byte char fields make this block 192 bytes. Each offset is the field index
    /// times 32.
    /// </summary>
    public sealed class hw_inventory : StructPtr<InvokeLibQxt.Internal.hw_inventory> {
        
        /// <summary>
        /// Constructor for marshalling a structure with newly allocated unmanaged memory. Allocates unmanaged memory. 
        /// </summary>
        public hw_inventory() : 
                base() {
        }
        
        /// <summary>
        /// Constructor for marshalling a structure with specific unmanaged memory values. Allocates unmanaged memory. 
        /// </summary>
        public hw_inventory(InvokeLibQxt.Internal.hw_inventory value) : 
                base(value) {
        }
        
        /// <summary>
        /// Constructor for marshalling a value with preallocated unmanaged memory 
        /// </summary>
        /// <param name="value">pointer to an unmanaged location</param>
        public hw_inventory(global::System.IntPtr value) : 
                base(value) {
        }
        
        /// <summary>
        /// Constructor for marshalling an array of structures with specific values, uses preallocated unmanaged pointer
        /// </summary>
        /// <param name="value">specific value array</param>
        public hw_inventory(InvokeLibQxt.Internal.hw_inventory[] value) : 
                base(value) {
        }
        
        /// <summary>
        /// Constructor for marshalling an array of structures with allocated unmanaged memory 
        /// </summary>
        /// <param name="arraySize">the number of structures needed for the native call</param>
        public hw_inventory(int arraySize) : 
                base(arraySize) {
        }
        
        internal hw_inventory(StructPtr<InvokeLibQxt.Internal.hw_inventory> other) : 
                base(other) {
        }
        
        /// <summary>
        /// The indexer returns a typed wrapper for element index of an array allocation.
        /// </summary>
        public new hw_inventory this[int index] {
            get {
                return ((hw_inventory)(base.GetAtIndex(index)));
            }
        }
        
        /// <summary>
        /// This override lets the base class build typed element wrappers.
        /// </summary>
        protected override StructPtr<InvokeLibQxt.Internal.hw_inventory> CreateInstance(System.IntPtr pointer) {
            return new hw_inventory(pointer);
        }
        
        public static implicit operator hw_inventory (InvokeLibQxt.Internal.hw_inventory value) {
            return new hw_inventory(value);
        }
        
        /// <summary>
        /// Wraps an existing pointer without allocating memory.
        /// </summary>
        public static implicit operator hw_inventory (global::System.IntPtr value) {
            return new hw_inventory(value);
        }
        
        /// <summary>
        /// Type: char[32]
        /// </summary>
        public ByteArrayPtr target_id {
            get {
                // The getters return views over the 32-byte buffers in place. A string that fills
                // all 32 bytes leaves no room for a terminator.
                return base.GetPinnableFromField<ByteArrayPtr>(0);
            }
        }
        
        /// <summary>
        /// Type: char[32]
        /// </summary>
        public ByteArrayPtr driver_product {
            get {
                return base.GetPinnableFromField<ByteArrayPtr>(32);
            }
        }
        
        /// <summary>
        /// Type: char[32]
        /// </summary>
        public ByteArrayPtr driver_version {
            get {
                return base.GetPinnableFromField<ByteArrayPtr>(64);
            }
        }
        
        /// <summary>
        /// Type: char[32]
        /// </summary>
        public ByteArrayPtr library_product {
            get {
                return base.GetPinnableFromField<ByteArrayPtr>(96);
            }
        }
        
        /// <summary>
        /// Type: char[32]
        /// </summary>
        public ByteArrayPtr library_version {
            get {
                return base.GetPinnableFromField<ByteArrayPtr>(128);
            }
        }
        
        /// <summary>
        /// Type: char[32]
        /// </summary>
        public ByteArrayPtr log_fw_version {
            get {
                // The last field starts at 160 and ends at 192.
                return base.GetPinnableFromField<ByteArrayPtr>(160);
            }
        }
    }
}
