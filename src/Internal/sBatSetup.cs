namespace InvokeLibQxt.Internal {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Native battery limits: six ints, 24 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct sBatSetup {
        
        /// <summary>
        /// Type: int
        /// </summary>
        public int bat0_lvlw;
        
        /// <summary>
        /// Type: int
        /// </summary>
        public int bat1_lvlw;
        
        /// <summary>
        /// Type: int
        /// </summary>
        public int bat2_lvlw;
        
        /// <summary>
        /// Type: int
        /// </summary>
        public int bat0_lvla;
        
        /// <summary>
        /// Type: int
        /// </summary>
        public int bat1_lvla;
        
        /// <summary>
        /// Type: int
        /// </summary>
        public int bat2_lvla;
    }
}
