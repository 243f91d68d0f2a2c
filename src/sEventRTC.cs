namespace InvokeLibQxt {
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using InvokeLibQxt.Internal;
    using PInvoker.Marshal;
    
    
    /// <summary>
    /// Seven-byte event record holding an event code at 0, followed by day, month, year, hour, min
    /// and sec at offsets 1 to 6.
    /// </summary>
    public sealed class sEventRTC : StructPtr<InvokeLibQxt.Internal.sEventRTC> {
        
        /// <summary>
        /// Constructor for marshalling a structure with newly allocated unmanaged memory. Allocates unmanaged memory. 
        /// </summary>
        public sEventRTC() : 
                base() {
        }
        
        /// <summary>
        /// Constructor for marshalling a structure with specific unmanaged memory values. Allocates unmanaged memory. 
        /// </summary>
        public sEventRTC(InvokeLibQxt.Internal.sEventRTC value) : 
                base(value) {
        }
        
        /// <summary>
        /// Constructor for marshalling a value with preallocated unmanaged memory 
        /// </summary>
        /// <param name="value">pointer to an unmanaged location</param>
        public sEventRTC(global::System.IntPtr value) : 
                base(value) {
        }
        
        /// <summary>
        /// Constructor for marshalling an array of structures with specific values, uses preallocated unmanaged pointer
        /// </summary>
        /// <param name="value">specific value array</param>
        public sEventRTC(InvokeLibQxt.Internal.sEventRTC[] value) : 
                base(value) {
        }
        
        /// <summary>
        /// Constructor for marshalling an array of structures with allocated unmanaged memory 
        /// </summary>
        /// <param name="arraySize">the number of structures needed for the native call</param>
        public sEventRTC(int arraySize) : 
                base(arraySize) {
        }
        
        internal sEventRTC(StructPtr<InvokeLibQxt.Internal.sEventRTC> other) : 
                base(other) {
        }
        
        /// <summary>
        /// The indexer wraps element index of an array allocation.
        /// </summary>
        public new sEventRTC this[int index] {
            get {
                return ((sEventRTC)(base.GetAtIndex(index)));
            }
        }
        
        /// <summary>
        /// This override lets the base class create typed element wrappers.
        /// </summary>
        protected override StructPtr<InvokeLibQxt.Internal.sEventRTC> CreateInstance(System.IntPtr pointer) {
            return new sEventRTC(pointer);
        }
        
        public static implicit operator sEventRTC (InvokeLibQxt.Internal.sEventRTC value) {
            return new sEventRTC(value);
        }
        
        /// <summary>
        /// Wraps an existing pointer without allocating memory.
        /// </summary>
        public static implicit operator sEventRTC (global::System.IntPtr value) {
            return new sEventRTC(value);
        }
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte eventcode {
            get {
                return base.ReadByteFromField(0);
            }
            set {
                base.WriteByteToField(0, value);
            }
        }
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte day {
            get {
                return base.ReadByteFromField(1);
            }
            set {
                base.WriteByteToField(1, value);
            }
        }
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte month {
            get {
                return base.ReadByteFromField(2);
            }
            set {
                base.WriteByteToField(2, value);
            }
        }
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte year {
            get {
                // year is stored in one byte, so values above 255 cannot be represented. Any
                // conversion to a full year is left to the caller.
                return base.ReadByteFromField(3);
            }
            set {
                // Setters write single bytes. No range check is made here, for example on month or
                // hour.
                base.WriteByteToField(3, value);
            }
        }
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte hour {
            get {
                return base.ReadByteFromField(4);
            }
            set {
                base.WriteByteToField(4, value);
            }
        }
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte min {
            get {
                return base.ReadByteFromField(5);
            }
            set {
                base.WriteByteToField(5, value);
            }
        }
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte sec {
            get {
                return base.ReadByteFromField(6);
            }
            set {
                base.WriteByteToField(6, value);
            }
        }
    }
}
