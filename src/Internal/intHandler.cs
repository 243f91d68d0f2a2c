namespace InvokeLibQxt.Internal {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Native interrupt block: six ints, a short at 24 and four bytes at 26, padded to 32 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct intHandler {
        
        /// <summary>
        /// Type: int
        /// </summary>
        public int interrupt;
        
        /// <summary>
        /// Type: int
        /// </summary>
        public int count;
        
        /// <summary>
        /// Type: int
        /// </summary>
        public int value;
        
        /// <summary>
        /// Type: int
        /// </summary>
        public int value2;
        
        /// <summary>
        /// Type: int
        /// </summary>
        public int actual1;
        
        /// <summary>
        /// Type: int
        /// </summary>
        public int actual2;
        
        /// <summary>
        /// Type: short
        /// </summary>
        public short time;
        
        /// <summary>
        /// Type: unsigned char[4]
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
        public byte[] buffer;
    }
}
