namespace InvokeLibQxt {
    using InvokeLibQxt.Internal;
    
    
    /// <summary>
    /// Managed handler of pulse width detection; native code hands it its result as ints.
    /// </summary>
    public delegate void qxt_width_detection_Callback_function_DelegateHandler([System.Runtime.InteropServices.InAttribute()] PInvoker.Marshal.ArrayPtr<int> parameter1);
}
