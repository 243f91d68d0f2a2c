namespace InvokeLibQxt {
    using InvokeLibQxt.Internal;
    
    
    /// <summary>
    /// Managed handler of the standard interrupts; native code hands it an intHandler block.
    /// </summary>
    public delegate void qxt_std_interrupts_interruptHandler_DelegateHandler([System.Runtime.InteropServices.InAttribute()] InvokeLibQxt.intHandler intHand);
}
