namespace InvokeLibQxt {
    using InvokeLibQxt.Internal;
    
    
    /// <summary>
    /// Managed handler of the digital-input interrupt; native code hands it an intHandler block.
    /// </summary>
    public delegate void qxt_din_interrupts_interruptHandler_DelegateHandler([System.Runtime.InteropServices.InAttribute()] InvokeLibQxt.intHandler intHand);
}
