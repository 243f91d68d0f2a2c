namespace InvokeLibQxt.Internal {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Native intrusion setup: eight door type bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct sIntrusionSetup {
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte itrusion0_type;
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte itrusion1_type;
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte itrusion2_type;
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte itrusion3_type;
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte itrusion4_type;
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte itrusion5_type;
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte itrusion6_type;
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte itrusion7_type;
    }
}
