namespace InvokeLibQxt {
    using InvokeLibQxt.Internal;
    
    
    /// <summary>
    /// Managed handler of the time-set interrupt; native code hands it an intHandler block.
    /// </summary>
    public delegate void qxt_settime_interrupt_interruptHandler_DelegateHandler([System.Runtime.InteropServices.InAttribute()] InvokeLibQxt.intHandler intHand);
}
