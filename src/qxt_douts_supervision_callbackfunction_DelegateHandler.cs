namespace InvokeLibQxt {
    using InvokeLibQxt.Internal;
    
    
    /// <summary>
    /// Managed handler of output supervision; native code hands it the port data as ints.
    /// </summary>
    public delegate void qxt_douts_supervision_callbackfunction_DelegateHandler([System.Runtime.InteropServices.InAttribute()] PInvoker.Marshal.ArrayPtr<int> port);
}
