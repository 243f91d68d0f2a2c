namespace InvokeLibQxt {
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using InvokeLibQxt.Internal;
    using PInvoker.Marshal;
    
    
    /// <summary>
    /// Setup block of eight single-byte type fields, one per index 0 to 7, at offsets 0 to 7.
    /// </summary>
    public sealed class sIntrusionSetup : StructPtr<InvokeLibQxt.Internal.sIntrusionSetup> {
        
        /// <summary>
        /// Constructor for marshalling a structure with newly allocated unmanaged memory. Allocates unmanaged memory. 
        /// </summary>
        public sIntrusionSetup() : 
                base() {
        }
        
        /// <summary>
        /// Constructor for marshalling a structure with specific unmanaged memory values. Allocates unmanaged memory. 
        /// </summary>
        public sIntrusionSetup(InvokeLibQxt.Internal.sIntrusionSetup value) : 
                base(value) {
        }
        
        /// <summary>
        /// Constructor for marshalling a value with preallocated unmanaged memory 
        /// </summary>
        /// <param name="value">pointer to an unmanaged location</param>
        public sIntrusionSetup(global::System.IntPtr value) : 
                base(value) {
        }
        
        /// <summary>
        /// Constructor for marshalling an array of structures with specific values, uses preallocated unmanaged pointer
        /// </summary>
        /// <param name="value">specific value array</param>
        public sIntrusionSetup(InvokeLibQxt.Internal.sIntrusionSetup[] value) : 
                base(value) {
        }
        
        /// <summary>
        /// Constructor for marshalling an array of structures with allocated unmanaged memory 
        /// </summary>
        /// <param name="arraySize">the number of structures needed for the native call</param>
        public sIntrusionSetup(int arraySize) : 
                base(arraySize) {
        }
        
        internal sIntrusionSetup(StructPtr<InvokeLibQxt.Internal.sIntrusionSetup> other) : 
                base(other) {
        }
        
        /// <summary>
        /// The indexer returns a typed wrapper for element index of an array allocation.
        /// </summary>
        public new sIntrusionSetup this[int index] {
            get {
                return ((sIntrusionSetup)(base.GetAtIndex(index)));
            }
        }
        
        /// <summary>
        /// This override lets the base class produce typed element wrappers.
        /// </summary>
        protected override StructPtr<InvokeLibQxt.Internal.sIntrusionSetup> CreateInstance(System.IntPtr pointer) {
            return new sIntrusionSetup(pointer);
        }
        
        public static implicit operator sIntrusionSetup (InvokeLibQxt.Internal.sIntrusionSetup value) {
            return new sIntrusionSetup(value);
        }
        
        /// <summary>
        /// The conversion from IntPtr wraps foreign memory. Writes go straight into that memory.
        /// </summary>
        public static implicit operator sIntrusionSetup (global::System.IntPtr value) {
            return new sIntrusionSetup(value);
        }
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte itrusion0_type {
            get {
                // Each field's offset equals its index, so a new field would go at 8 only if the
                // native layout adds one there.
                return base.ReadByteFromField(0);
            }
            set {
                // Writes land in unmanaged memory at once. There is no commit step.
                base.WriteByteToField(0, value);
            }
        }
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte itrusion1_type {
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
        public byte itrusion2_type {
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
        public byte itrusion3_type {
            get {
                return base.ReadByteFromField(3);
            }
            set {
                base.WriteByteToField(3, value);
            }
        }
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte itrusion4_type {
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
        public byte itrusion5_type {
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
        public byte itrusion6_type {
            get {
                return base.ReadByteFromField(6);
            }
            set {
                base.WriteByteToField(6, value);
            }
        }
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte itrusion7_type {
            get {
                return base.ReadByteFromField(7);
            }
            set {
                base.WriteByteToField(7, value);
            }
        }
    }
}
