namespace InvokeLibQxt {
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using InvokeLibQxt.Internal;
    using PInvoker.Marshal;
    
    
    /// <summary>
    /// Typed view over a native intHandler block. Fields are read and written in unmanaged memory
    /// at fixed byte offsets, so the offsets must match the native layout.
    /// </summary>
    public sealed class intHandler : StructPtr<InvokeLibQxt.Internal.intHandler> {
        
        /// <summary>
        /// Constructor for marshalling a structure with newly allocated unmanaged memory. Allocatesunmanaged memory. 
        /// </summary>
        public intHandler() : 
                base() {
        }
        
        /// <summary>
        /// Constructor for marshalling a structure with specific unmanaged memory values. Allocates unmanaged memory. 
        /// </summary>
        public intHandler(InvokeLibQxt.Internal.intHandler value) : 
                base(value) {
        }
        
        /// <summary>
        /// Constructor for marshalling a value with preallocated unmanaged memory 
        /// </summary>
        /// <param name="value">pointer to an unmanaged location</param>
        public intHandler(global::System.IntPtr value) : 
                base(value) {
        }
        
        /// <summary>
        /// Constructor for marshalling an array of structures with specific values, uses preallocated unmanaged pointer
        /// </summary>
        /// <param name="value">specific value array</param>
        public intHandler(InvokeLibQxt.Internal.intHandler[] value) : 
                base(value) {
        }
        
        /// <summary>
        /// Constructor for marshalling an array of structures with allocated unmanaged memory 
        /// </summary>
        /// <param name="arraySize">the number of structures needed for the native call</param>
        public intHandler(int arraySize) : 
                base(arraySize) {
        }
        
        internal intHandler(StructPtr<InvokeLibQxt.Internal.intHandler> other) : 
                base(other) {
        }
        
        /// <summary>
        /// The indexer wraps element index of an array allocation as its own intHandler.
        /// </summary>
        public new intHandler this[int index] {
            get {
                return ((intHandler)(base.GetAtIndex(index)));
            }
        }
        
        /// <summary>
        /// This override lets the base class produce typed element wrappers for the indexer.
        /// </summary>
        protected override StructPtr<InvokeLibQxt.Internal.intHandler> CreateInstance(System.IntPtr pointer) {
            return new intHandler(pointer);
        }
        
        public static implicit operator intHandler (InvokeLibQxt.Internal.intHandler value) {
            return new intHandler(value);
        }
        
        /// <summary>
        /// The conversion from IntPtr wraps existing memory and allocates nothing. Zero gives a
        /// wrapper over a null address, not null.
        /// </summary>
        public static implicit operator intHandler (global::System.IntPtr value) {
            return new intHandler(value);
        }
        
        /// <summary>
        /// Type: int
        /// </summary>
        public int interrupt {
            get {
                // The int fields sit back to back: interrupt at 0, count at 4, value at 8, value2
                // at 12, actual1 at 16 and actual2 at 20.
                return base.ReadInt32FromField(0);
            }
            set {
                base.WriteInt32ToField(0, value);
            }
        }
        
        /// <summary>
        /// Type: int
        /// </summary>
        public int count {
            get {
                return base.ReadInt32FromField(4);
            }
            set {
                base.WriteInt32ToField(4, value);
            }
        }
        
        /// <summary>
        /// Type: int
        /// </summary>
        public int value {
            get {
                return base.ReadInt32FromField(8);
            }
            set {
                base.WriteInt32ToField(8, value);
            }
        }
        
        /// <summary>
        /// Type: int
        /// </summary>
        public int value2 {
            get {
                return base.ReadInt32FromField(12);
            }
            set {
                base.WriteInt32ToField(12, value);
            }
        }
        
        /// <summary>
        /// Type: int
        /// </summary>
        public int actual1 {
            get {
                return base.ReadInt32FromField(16);
            }
            set {
                base.WriteInt32ToField(16, value);
            }
        }
        
        /// <summary>
        /// Type: int
        /// </summary>
        public int actual2 {
            get {
                return base.ReadInt32FromField(20);
            }
            set {
                base.WriteInt32ToField(20, value);
            }
        }
        
        /// <summary>
        /// Type: short
        /// </summary>
        public short time {
            get {
                // time is a 2-byte field at offset 24, right after actual2, which ends at 24.
                return base.ReadInt16FromField(24);
            }
            set {
                base.WriteInt16ToField(24, value);
            }
        }
        
        /// <summary>
        /// Type: unsigned char[4]
        /// </summary>
        public ByteArrayPtr buffer {
            get {
                // The 4-byte buffer starts at 26 and ends at 30. The returned view addresses that
                // memory in place.
                return base.GetPinnableFromField<ByteArrayPtr>(26);
            }
        }
    }
}
