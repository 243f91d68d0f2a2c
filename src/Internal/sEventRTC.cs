namespace InvokeLibQxt.Internal {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Native event record: seven bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct sEventRTC {
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte eventcode;
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte day;
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte month;
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte year;
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte hour;
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte min;
        
        /// <summary>
        /// Type: unsigned char
        /// </summary>
        public byte sec;
    }
}
