namespace InvokeLibQxt {
    using InvokeLibQxt.Internal;
    
    
    /// <summary>
    /// Managed handler of the battery-check callback; native code hands it an intHandler block.
    /// </summary>
    public delegate void qxt_battery_check_BatteryCallBack_DelegateHandler([System.Runtime.InteropServices.InAttribute()] InvokeLibQxt.intHandler intHand);
}
