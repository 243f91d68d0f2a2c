namespace InvokeLibQxt.Internal {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Native inventory block: six 32-byte char fields, 192 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct hw_inventory {
        
        /// <summary>
        /// Type: char[32]
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
        public byte[] target_id;
        
        /// <summary>
        /// Type: char[32]
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
        public byte[] driver_product;
        
        /// <summary>
        /// Type: char[32]
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
        public byte[] driver_version;
        
        /// <summary>
        /// Type: char[32]
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
        public byte[] library_product;
        
        /// <summary>
        /// Type: char[32]
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
        public byte[] library_version;
        
        /// <summary>
        /// Type: char[32]
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
        public byte[] log_fw_version;
    }
}
