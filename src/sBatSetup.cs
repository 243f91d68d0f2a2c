namespace InvokeLibQxt {
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using InvokeLibQxt.Internal;
    using PInvoker.Marshal;
    
    
    /// <summary>
    /// Six int thresholds. lvlw for batteries 0 to 2 sits at offsets 0, 4 and 8, and lvla for the
    /// same batteries at 12, 16 and 20. The block is 24 bytes.
    /// </summary>
    public sealed class sBatSetup : StructPtr<InvokeLibQxt.Internal.sBatSetup> {
        
        /// <summary>
        /// Constructor for marshalling a structure with newly allocated unmanaged memory. Allocates unmanaged memory. 
        /// </summary>
        public sBatSetup() : 
                base() {
        }
        
        /// <summary>
        /// Constructor for marshalling a structure with specific unmanaged memory values. Allocates unmanaged memory. 
        /// </summary>
        public sBatSetup(InvokeLibQxt.Internal.sBatSetup value) : 
                base(value) {
        }
        
        /// <summary>
        /// Constructor for marshalling a value with preallocated unmanaged memory 
        /// </summary>
        /// <param name="value">pointer to an unmanaged location</param>
        public sBatSetup(global::System.IntPtr value) : 
                base(value) {
        }
        
        /// <summary>
        /// Constructor for marshalling an array of structures with specific values, uses preallocated unmanaged pointer
        /// </summary>
        /// <param name="value">specific value array</param>
        public sBatSetup(InvokeLibQxt.Internal.sBatSetup[] value) : 
                base(value) {
        }
        
        /// <summary>
        /// Constructor for marshalling an array of structures with allocated unmanaged memory 
        /// </summary>
        /// <param name="arraySize">the number of structures needed for the native call</param>
        public sBatSetup(int arraySize) : 
                base(arraySize) {
        }
        
        internal sBatSetup(StructPtr<InvokeLibQxt.Internal.sBatSetup> other) : 
                base(other) {
        }
        
        /// <summary>
        /// The indexer wraps element index of an array allocation.
        /// </summary>
        public new sBatSetup this[int index] {
            get {
                return ((sBatSetup)(base.GetAtIndex(index)));
            }
        }
        
        /// <summary>
        /// This override lets the base class build typed element wrappers.
        /// </summary>
        protected override StructPtr<InvokeLibQxt.Internal.sBatSetup> CreateInstance(System.IntPtr pointer) {
            return new sBatSetup(pointer);
        }
        
        public static implicit operator sBatSetup (InvokeLibQxt.Internal.sBatSetup value) {
            return new sBatSetup(value);
        }
        
        /// <summary>
        /// Wraps existing memory without allocating. Writes change the native block directly.
        /// </summary>
        public static implicit operator sBatSetup (global::System.IntPtr value) {
            return new sBatSetup(value);
        }
        
        /// <summary>
        /// Type: int
        /// </summary>
        public int bat0_lvlw {
            get {
                return base.ReadInt32FromField(0);
            }
            set {
                // No range check is made on the value. Reordering the properties must keep the
                // offsets matching the native struct.
                base.WriteInt32ToField(0, value);
            }
        }
        
        /// <summary>
        /// Type: int
        /// </summary>
        public int bat1_lvlw {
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
        public int bat2_lvlw {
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
        public int bat0_lvla {
            get {
                // The lvla group starts at 12, right after the three lvlw ints that end there.
                return base.ReadInt32FromField(12);
            }
            set {
                base.WriteInt32ToField(12, value);
            }
        }
        
        /// <summary>
        /// Type: int
        /// </summary>
        public int bat1_lvla {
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
        public int bat2_lvla {
            get {
                return base.ReadInt32FromField(20);
            }
            set {
                base.WriteInt32ToField(20, value);
            }
        }
    }
}
