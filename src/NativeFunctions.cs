/*
 * Exposes the functions of the native libqxt.dll library to managed code through one static class
 * of P/Invoke bindings, all declared with the Cdecl calling convention and exact entry-point
 * names. Functions that take only value types are bound directly as public externs. Functions that
 * take pointers, such as buffers, structures or callbacks, get a private extern taking IntPtr and
 * a public wrapper of the same name that takes a PInvoker.Marshal wrapper type instead. Each such
 * wrapper pins its argument, passes the pinned address, and releases the pin in a finally block.
 * No state is kept between calls.
 */
using System;
using System.Runtime.InteropServices;
using PInvoker.Marshal;

namespace InvokeLibQxt
{
	/// <summary>
	/// Every wrapper in this class follows one shape: for each pointer argument it keeps an
	/// IPinnable view, the IPin handle returned by Pin(), and the raw IntPtr, then disposes each
	/// handle once the native call has returned or thrown.
	/// </summary>
	public static class NativeFunctions
	{
		/// <summary>
		/// ExactSpelling makes the runtime look up exactly "qxt_battery_check" with no A/W suffix
		/// probing. No signature here has string or char parameters, so CharSet.Unicode does not
		/// change how any argument is marshaled.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_battery_check", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern byte qxt_battery_check([In] byte frequency, [In] IntPtr BatteryCallBack);
		/// <summary>
		/// Public overload of the private extern above; the two differ only in the last parameter's
		/// type (delegate wrapper versus IntPtr), so C# overload resolution sends managed callers
		/// here.
		/// </summary>
		public static byte qxt_battery_check([In] byte frequency, [In] qxt_battery_check_BatteryCallBack_Delegate BatteryCallBack)
		{
			// pp1 and pi1 start at null and IntPtr.Zero so the finally block can test pp1 even
			// when Pin() throws or is never reached.
			IPinnable p1; IPin pp1 = default(IPin); IntPtr pi1 = default(IntPtr);
			try
			{
			// The delegate wrapper type is assigned to IPinnable, so it implements that interface
			// and can produce a pinned pointer for native code.
			p1 = BatteryCallBack;
			// A null callback skips pinning and leaves pi1 at IntPtr.Zero, so native code receives
			// a null function pointer, e.g. qxt_battery_check(5, null) passes (5, IntPtr.Zero).
			if (p1 != null) { pp1 = p1.Pin(); pi1 = pp1.Pointer; }
			// The pointer stays pinned only while this call runs; the finally block releases it as
			// soon as the native function returns.
			return qxt_battery_check(frequency, pi1);

			}
			finally
			{
			// Disposing the IPin ends the pin. The null check covers the null-callback path, where
			// no pin was taken.
			if (pp1 != null) pp1.Dispose();
			}
		}
		/// <summary>
		/// Bound directly because it has no parameters and no result to convert.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_device_init", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern void qxt_device_init();
		/// <summary>
		/// Private raw form; interruptHandler is the fourth parameter, hence the p3/pp3/pi3 naming
		/// in the wrapper, which follows the zero-based parameter index.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_din_interrupts", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern int qxt_din_interrupts([In] int value_low, [In] int value_high, [In] byte trigger, [In] IntPtr interruptHandler);
		/// <summary>
		/// Passes value_low, value_high and trigger through unchanged and only converts the handler
		/// delegate to a pinned pointer, or to IntPtr.Zero when it is null.
		/// </summary>
		public static int qxt_din_interrupts([In] int value_low, [In] int value_high, [In] byte trigger, [In] qxt_din_interrupts_interruptHandler_Delegate interruptHandler)
		{
			IPinnable p3; IPin pp3 = default(IPin); IntPtr pi3 = default(IntPtr);
			try
			{
			p3 = interruptHandler;
			if (p3 != null) { pp3 = p3.Pin(); pi3 = pp3.Pointer; }
			return qxt_din_interrupts(value_low, value_high, trigger, pi3);

			}
			finally
			{
			if (pp3 != null) pp3.Dispose();
			}
		}
		/// <summary>
		/// The dio functions take only int and byte values, so they need no pinning and are public
		/// externs; offset and bitmask go to native code exactly as given.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_dio_clearbit", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern byte qxt_dio_clearbit([In] int offset, [In] int bitmask);
		/// <summary>
		/// The result width follows the name: a byte here, an int for the word and dword reads
		/// below, each returned as the native function delivers it.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_dio_readbyte", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern byte qxt_dio_readbyte([In] int offset);
		[DllImport("libqxt.dll", EntryPoint = "qxt_dio_readdword", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern int qxt_dio_readdword([In] int offset);
		[DllImport("libqxt.dll", EntryPoint = "qxt_dio_readword", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern int qxt_dio_readword([In] int offset);
		[DllImport("libqxt.dll", EntryPoint = "qxt_dio_setbit", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern byte qxt_dio_setbit([In] int offset, [In] int bitmask);
		/// <summary>
		/// Writes return a byte status straight from native code; no managed checking of offset or
		/// value is done.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_dio_writebyte", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern byte qxt_dio_writebyte([In] int offset, [In] byte value);
		[DllImport("libqxt.dll", EntryPoint = "qxt_dio_writedword", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern byte qxt_dio_writedword([In] int offset, [In] int value);
		[DllImport("libqxt.dll", EntryPoint = "qxt_dio_writeword", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern byte qxt_dio_writeword([In] int offset, [In] int value);
		/// <summary>
		/// Private raw form taking the callback as IntPtr; action and the two bitmasks are plain
		/// ints.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_douts_supervision", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern int qxt_douts_supervision([In] int action, [In] int low_bitmask, [In] int high_bitmask, [In] IntPtr callbackfunction);
		/// <summary>
		/// Same pin-call-release sequence as the other callback wrappers, with the callback in
		/// parameter slot 3.
		/// </summary>
		public static int qxt_douts_supervision([In] int action, [In] int low_bitmask, [In] int high_bitmask, [In] qxt_douts_supervision_callbackfunction_Delegate callbackfunction)
		{
			IPinnable p3; IPin pp3 = default(IPin); IntPtr pi3 = default(IntPtr);
			try
			{
			p3 = callbackfunction;
			if (p3 != null) { pp3 = p3.Pin(); pi3 = pp3.Pointer; }
			return qxt_douts_supervision(action, low_bitmask, high_bitmask, pi3);

			}
			finally
			{
			if (pp3 != null) pp3.Dispose();
			}
		}
		/// <summary>
		/// Parameterless int query bound directly.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_get_fpga_version", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern int qxt_get_fpga_version();
		/// <summary>
		/// Raw form with two pointer parameters, seed and digest, in slots 4 and 5, surrounded by
		/// value parameters.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_hash", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern byte qxt_hash([In] byte device, [In] byte hash_type, [In] int start_addr, [In] int stop_addr, [In] IntPtr seed, [In] IntPtr digest, [In] byte force_reload);
		/// <summary>
		/// Pins up to two buffers. Example: seed non-null and digest null gives pi4 = pinned seed
		/// address and pi5 = IntPtr.Zero, and only pp4 is disposed afterwards.
		/// </summary>
		public static byte qxt_hash([In] byte device, [In] byte hash_type, [In] int start_addr, [In] int stop_addr, [In] ByteArrayPtr seed, [In] ByteArrayPtr digest, [In] byte force_reload)
		{
			IPinnable p4; IPin pp4 = default(IPin); IntPtr pi4 = default(IntPtr);
			IPinnable p5; IPin pp5 = default(IPin); IntPtr pi5 = default(IntPtr);
			try
			{
			// seed is pinned before digest; if pinning digest throws, pp4 is already set and the
			// finally block still releases it.
			p4 = seed;
			if (p4 != null) { pp4 = p4.Pin(); pi4 = pp4.Pointer; }
			p5 = digest;
			if (p5 != null) { pp5 = p5.Pin(); pi5 = pp5.Pointer; }
			// Both addresses are valid only until this call returns, so native code writing into
			// digest must do so during the call.
			return qxt_hash(device, hash_type, start_addr, stop_addr, pi4, pi5, force_reload);

			}
			finally
			{
			// Each handle is released independently, so a null argument on either side does not
			// skip the other's disposal.
			if (pp4 != null) pp4.Dispose();
			if (pp5 != null) pp5.Dispose();
			}
		}
		/// <summary>
		/// Raw form taking the inventory structure's address.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_hw_inventory", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern int qxt_hw_inventory([In] IntPtr Inventory);
		/// <summary>
		/// hw_inventory is passed by reference through a pin rather than marshaled by value, so
		/// native code works directly on the pinned memory.
		/// </summary>
		public static int qxt_hw_inventory([In] hw_inventory Inventory)
		{
			IPinnable p0; IPin pp0 = default(IPin); IntPtr pi0 = default(IntPtr);
			try
			{
			p0 = Inventory;
			if (p0 != null) { pp0 = p0.Pin(); pi0 = pp0.Pointer; }
			return qxt_hw_inventory(pi0);

			}
			finally
			{
			if (pp0 != null) pp0.Dispose();
			}
		}
		/// <summary>
		/// Unlike the other raw forms, this one takes Internal.sIntrusionSetup by value, so the
		/// native side gets a copy of the struct's fields rather than a pointer.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_int_defineintrusions", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern byte qxt_int_defineintrusions([In] Internal.sIntrusionSetup intrusion);
		/// <summary>
		/// Converts the public sIntrusionSetup into its Internal layout before the call.
		/// </summary>
		public static byte qxt_int_defineintrusions([In] sIntrusionSetup intrusion)
		{
			Internal.sIntrusionSetup pi0;
			IPin pp0 = default(IPin);
			try
			{
			// ToStruct fills pi0 through the out parameter and returns an IPin, which may be null;
			// it is kept so any memory the conversion pinned stays fixed until the native call
			// finishes.
			pp0 = intrusion.ToStruct(out pi0);
			// pi0 is passed by value, so changes made by native code do not flow back into
			// intrusion.
			return qxt_int_defineintrusions(pi0);

			}
			finally
			{
			// Released only after the native call, so pointers embedded in the struct copy stay
			// valid while it runs.
			if (pp0 != null) pp0.Dispose();
			}
		}
		/// <summary>
		/// All five arguments are values, so this is a public extern with no wrapper.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_int_fault_insertion", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern byte qxt_int_fault_insertion([In] byte IntrusionDoorsChanged, [In] byte IntrusionDoorsStatus, [In] int Battery_0, [In] int Battery_1, [In] int Battery_2);
		/// <summary>
		/// Raw form taking a pointer to an sEventRTC structure.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_int_getevent", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern byte qxt_int_getevent([In] IntPtr inevent);
		/// <summary>
		/// Pins inevent so native code can read or fill it in place; a null inevent sends
		/// IntPtr.Zero.
		/// </summary>
		public static byte qxt_int_getevent([In] sEventRTC inevent)
		{
			IPinnable p0; IPin pp0 = default(IPin); IntPtr pi0 = default(IntPtr);
			try
			{
			p0 = inevent;
			if (p0 != null) { pp0 = p0.Pin(); pi0 = pp0.Pointer; }
			return qxt_int_getevent(pi0);

			}
			finally
			{
			if (pp0 != null) pp0.Dispose();
			}
		}
		/// <summary>
		/// Parameterless call returning a byte, bound directly.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_int_readevents", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern byte qxt_int_readevents();
		/// <summary>
		/// Raw form taking a buffer pointer followed by a byte bitmask.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_int_readintrusion", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern byte qxt_int_readintrusion([In] IntPtr intrusion, [In] byte bitmask);
		/// <summary>
		/// Only the buffer is pinned; bitmask goes through as a plain byte.
		/// </summary>
		public static byte qxt_int_readintrusion([In] ByteArrayPtr intrusion, [In] byte bitmask)
		{
			IPinnable p0; IPin pp0 = default(IPin); IntPtr pi0 = default(IntPtr);
			try
			{
			p0 = intrusion;
			if (p0 != null) { pp0 = p0.Pin(); pi0 = pp0.Pointer; }
			return qxt_int_readintrusion(pi0, bitmask);

			}
			finally
			{
			if (pp0 != null) pp0.Dispose();
			}
		}
		/// <summary>
		/// Raw form taking the handler's address.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_io_waitinterrupt", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern int qxt_io_waitinterrupt([In] IntPtr intHand);
		/// <summary>
		/// intHand is an IPinnable wrapper, pinned only for the length of this call like the other
		/// pointer arguments.
		/// </summary>
		public static int qxt_io_waitinterrupt([In] intHandler intHand)
		{
			IPinnable p0; IPin pp0 = default(IPin); IntPtr pi0 = default(IntPtr);
			try
			{
			p0 = intHand;
			if (p0 != null) { pp0 = p0.Pin(); pi0 = pp0.Pointer; }
			return qxt_io_waitinterrupt(pi0);

			}
			finally
			{
			if (pp0 != null) pp0.Dispose();
			}
		}
		/// <summary>
		/// Parameterless void call, bound directly.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_i2c_init", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern void qxt_i2c_init();
		/// <summary>
		/// Raw form: value address and length, then the buffer pointer in slot 2.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_i2c_readblock", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern byte qxt_i2c_readblock([In] byte address, [In] byte length, [In] IntPtr chunk);
		/// <summary>
		/// length is passed through as given and is not compared with the size of chunk here, so
		/// the caller keeps the two consistent.
		/// </summary>
		public static byte qxt_i2c_readblock([In] byte address, [In] byte length, [In] ByteArrayPtr chunk)
		{
			IPinnable p2; IPin pp2 = default(IPin); IntPtr pi2 = default(IntPtr);
			try
			{
			p2 = chunk;
			if (p2 != null) { pp2 = p2.Pin(); pi2 = pp2.Pointer; }
			return qxt_i2c_readblock(address, length, pi2);

			}
			finally
			{
			if (pp2 != null) pp2.Dispose();
			}
		}
		[DllImport("libqxt.dll", EntryPoint = "qxt_i2c_readbyte", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern byte qxt_i2c_readbyte([In] byte address);
		[DllImport("libqxt.dll", EntryPoint = "qxt_i2c_readcontrol", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern byte qxt_i2c_readcontrol();
		[DllImport("libqxt.dll", EntryPoint = "qxt_i2c_readprescaler", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern byte qxt_i2c_readprescaler();
		[DllImport("libqxt.dll", EntryPoint = "qxt_i2c_readstatus", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern byte qxt_i2c_readstatus();
		/// <summary>
		/// Raw form mirroring qxt_i2c_readblock: same parameter order and types.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_i2c_writeblock", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern byte qxt_i2c_writeblock([In] byte address, [In] byte length, [In] IntPtr chunk);
		/// <summary>
		/// Pins chunk for the duration of the write; a null chunk sends IntPtr.Zero along with the
		/// given length.
		/// </summary>
		public static byte qxt_i2c_writeblock([In] byte address, [In] byte length, [In] ByteArrayPtr chunk)
		{
			IPinnable p2; IPin pp2 = default(IPin); IntPtr pi2 = default(IntPtr);
			try
			{
			p2 = chunk;
			if (p2 != null) { pp2 = p2.Pin(); pi2 = pp2.Pointer; }
			return qxt_i2c_writeblock(address, length, pi2);

			}
			finally
			{
			if (pp2 != null) pp2.Dispose();
			}
		}
		[DllImport("libqxt.dll", EntryPoint = "qxt_i2c_writebyte", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern byte qxt_i2c_writebyte([In] byte address, [In] byte value);
		/// <summary>
		/// The single-byte I2C setters and getters below take only values and bind directly.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_i2c_writecommand", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern byte qxt_i2c_writecommand([In] byte value);
		[DllImport("libqxt.dll", EntryPoint = "qxt_i2c_writecontrol", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern byte qxt_i2c_writecontrol([In] byte value);
		[DllImport("libqxt.dll", EntryPoint = "qxt_i2c_writeprescaler", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern byte qxt_i2c_writeprescaler([In] byte value);
		/// <summary>
		/// Void call taking one byte, with no result returned to the caller.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_i2c_SetDevice", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern void qxt_i2c_SetDevice([In] byte Device);
		/// <summary>
		/// Raw form with the buffer first and the length second, the reverse of the readblock and
		/// writeblock order.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_i2c_WriteDevice", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern byte qxt_i2c_WriteDevice([In] IntPtr chunk, [In] byte length);
		/// <summary>
		/// Pins chunk in slot 0; length is passed unchanged after it.
		/// </summary>
		public static byte qxt_i2c_WriteDevice([In] ByteArrayPtr chunk, [In] byte length)
		{
			IPinnable p0; IPin pp0 = default(IPin); IntPtr pi0 = default(IntPtr);
			try
			{
			p0 = chunk;
			if (p0 != null) { pp0 = p0.Pin(); pi0 = pp0.Pointer; }
			return qxt_i2c_WriteDevice(pi0, length);

			}
			finally
			{
			if (pp0 != null) pp0.Dispose();
			}
		}
		/// <summary>
		/// Raw form with two buffer pointers followed by a key number.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_key_get", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern byte qxt_key_get([In] IntPtr Data, [In] IntPtr keystatus, [In] byte keynumber);
		/// <summary>
		/// Pins Data then keystatus. Either may be null, and each null becomes IntPtr.Zero on its
		/// own.
		/// </summary>
		public static byte qxt_key_get([In] ByteArrayPtr Data, [In] ByteArrayPtr keystatus, [In] byte keynumber)
		{
			IPinnable p0; IPin pp0 = default(IPin); IntPtr pi0 = default(IntPtr);
			IPinnable p1; IPin pp1 = default(IPin); IntPtr pi1 = default(IntPtr);
			try
			{
			p0 = Data;
			if (p0 != null) { pp0 = p0.Pin(); pi0 = pp0.Pointer; }
			p1 = keystatus;
			if (p1 != null) { pp1 = p1.Pin(); pi1 = pp1.Pointer; }
			// Both pins are held across the call, so native code may write into either buffer
			// before it returns.
			return qxt_key_get(pi0, pi1, keynumber);

			}
			finally
			{
			// Released in the order they were taken; each check covers the case where that
			// argument was null.
			if (pp0 != null) pp0.Dispose();
			if (pp1 != null) pp1.Dispose();
			}
		}
		/// <summary>
		/// Single-byte value call, bound directly.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_key_protect", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern byte qxt_key_protect([In] byte TamperBitMap);
		/// <summary>
		/// Raw form: buffer pointer, byte count, key number.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_key_set", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern byte qxt_key_set([In] IntPtr Data, [In] byte numbytes, [In] byte keynumber);
		/// <summary>
		/// numbytes is forwarded unchanged; the wrapper does not relate it to the length of Data.
		/// </summary>
		public static byte qxt_key_set([In] ByteArrayPtr Data, [In] byte numbytes, [In] byte keynumber)
		{
			IPinnable p0; IPin pp0 = default(IPin); IntPtr pi0 = default(IntPtr);
			try
			{
			p0 = Data;
			if (p0 != null) { pp0 = p0.Pin(); pi0 = pp0.Pointer; }
			return qxt_key_set(pi0, numbytes, keynumber);

			}
			finally
			{
			if (pp0 != null) pp0.Dispose();
			}
		}
		/// <summary>
		/// Raw form with the pointer in the second slot, hence the p1/pp1/pi1 names in the wrapper.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_key_status", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern byte qxt_key_status([In] byte keynumber, [In] IntPtr keystatus);
		/// <summary>
		/// Pins keystatus so native code can fill it during the call.
		/// </summary>
		public static byte qxt_key_status([In] byte keynumber, [In] ByteArrayPtr keystatus)
		{
			IPinnable p1; IPin pp1 = default(IPin); IntPtr pi1 = default(IntPtr);
			try
			{
			p1 = keystatus;
			if (p1 != null) { pp1 = p1.Pin(); pi1 = pp1.Pointer; }
			return qxt_key_status(keynumber, pi1);

			}
			finally
			{
			if (pp1 != null) pp1.Dispose();
			}
		}
		/// <summary>
		/// Value-only call bound directly.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_key_unset", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern byte qxt_key_unset([In] byte keynumber);
		/// <summary>
		/// Four int values go straight to native code; the int result is returned unchanged.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_lamp_flashing", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern int qxt_lamp_flashing([In] int Port, [In] int Action, [In] int Pattern, [In] int ePattern);
		/// <summary>
		/// Raw form taking the event structure's address and a device byte.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_rtc_getdate", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern byte qxt_rtc_getdate([In] IntPtr inevent, [In] byte device);
		/// <summary>
		/// Pins inevent for the call so native code can fill it in place.
		/// </summary>
		public static byte qxt_rtc_getdate([In] sEventRTC inevent, [In] byte device)
		{
			IPinnable p0; IPin pp0 = default(IPin); IntPtr pi0 = default(IntPtr);
			try
			{
			p0 = inevent;
			if (p0 != null) { pp0 = p0.Pin(); pi0 = pp0.Pointer; }
			return qxt_rtc_getdate(pi0, device);

			}
			finally
			{
			if (pp0 != null) pp0.Dispose();
			}
		}
		/// <summary>
		/// Raw form matching qxt_rtc_getdate in parameter layout.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_rtc_setdate", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern byte qxt_rtc_setdate([In] IntPtr inevent, [In] byte device);
		/// <summary>
		/// Same pinning as qxt_rtc_getdate; here inevent is what the caller hands to native code.
		/// </summary>
		public static byte qxt_rtc_setdate([In] sEventRTC inevent, [In] byte device)
		{
			IPinnable p0; IPin pp0 = default(IPin); IntPtr pi0 = default(IntPtr);
			try
			{
			p0 = inevent;
			if (p0 != null) { pp0 = p0.Pin(); pi0 = pp0.Pointer; }
			return qxt_rtc_setdate(pi0, device);

			}
			finally
			{
			if (pp0 != null) pp0.Dispose();
			}
		}
		/// <summary>
		/// Raw form taking a command int and the handler's address.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_settime_interrupt", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern int qxt_settime_interrupt([In] int command, [In] IntPtr interruptHandler);
		/// <summary>
		/// A null interruptHandler sends IntPtr.Zero along with command.
		/// </summary>
		public static int qxt_settime_interrupt([In] int command, [In] qxt_settime_interrupt_interruptHandler_Delegate interruptHandler)
		{
			IPinnable p1; IPin pp1 = default(IPin); IntPtr pi1 = default(IntPtr);
			try
			{
			p1 = interruptHandler;
			if (p1 != null) { pp1 = p1.Pin(); pi1 = pp1.Pointer; }
			return qxt_settime_interrupt(command, pi1);

			}
			finally
			{
			if (pp1 != null) pp1.Dispose();
			}
		}
		/// <summary>
		/// Raw form taking the address of an sBatSetup structure.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_std_getbatlimits", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern byte qxt_std_getbatlimits([In] IntPtr bat);
		/// <summary>
		/// Pins bat so native code can write the limits into it during the call.
		/// </summary>
		public static byte qxt_std_getbatlimits([In] sBatSetup bat)
		{
			IPinnable p0; IPin pp0 = default(IPin); IntPtr pi0 = default(IntPtr);
			try
			{
			p0 = bat;
			if (p0 != null) { pp0 = p0.Pin(); pi0 = pp0.Pointer; }
			return qxt_std_getbatlimits(pi0);

			}
			finally
			{
			if (pp0 != null) pp0.Dispose();
			}
		}
		/// <summary>
		/// Raw form taking the address of an Int32 array.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_std_getfirmware", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern byte qxt_std_getfirmware([In] IntPtr firmware);
		/// <summary>
		/// ArrayPtr&lt;Int32&gt; is pinned so native code sees the array's first element at pi0.
		/// </summary>
		public static byte qxt_std_getfirmware([In] ArrayPtr<Int32> firmware)
		{
			IPinnable p0; IPin pp0 = default(IPin); IntPtr pi0 = default(IntPtr);
			try
			{
			p0 = firmware;
			if (p0 != null) { pp0 = p0.Pin(); pi0 = pp0.Pointer; }
			return qxt_std_getfirmware(pi0);

			}
			finally
			{
			if (pp0 != null) pp0.Dispose();
			}
		}
		/// <summary>
		/// Raw form taking a byte buffer address.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_std_getmanufacturer", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern byte qxt_std_getmanufacturer([In] IntPtr manufacturer);
		public static byte qxt_std_getmanufacturer([In] ByteArrayPtr manufacturer)
		{
			IPinnable p0; IPin pp0 = default(IPin); IntPtr pi0 = default(IntPtr);
			try
			{
			p0 = manufacturer;
			if (p0 != null) { pp0 = p0.Pin(); pi0 = pp0.Pointer; }
			return qxt_std_getmanufacturer(pi0);

			}
			finally
			{
			if (pp0 != null) pp0.Dispose();
			}
		}
		/// <summary>
		/// Raw form with the same shape as qxt_std_getmanufacturer.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_std_getmodel", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern byte qxt_std_getmodel([In] IntPtr model);
		public static byte qxt_std_getmodel([In] ByteArrayPtr model)
		{
			IPinnable p0; IPin pp0 = default(IPin); IntPtr pi0 = default(IntPtr);
			try
			{
			p0 = model;
			if (p0 != null) { pp0 = p0.Pin(); pi0 = pp0.Pointer; }
			return qxt_std_getmodel(pi0);

			}
			finally
			{
			if (pp0 != null) pp0.Dispose();
			}
		}
		/// <summary>
		/// Raw form with four value parameters before the handler pointer in slot 4.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_std_interrupts", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern int qxt_std_interrupts([In] byte mode, [In] int value, [In] int parameter, [In] int extendedparameter, [In] IntPtr interruptHandler);
		/// <summary>
		/// Only the handler is converted; mode, value, parameter and extendedparameter pass through
		/// unchanged.
		/// </summary>
		public static int qxt_std_interrupts([In] byte mode, [In] int value, [In] int parameter, [In] int extendedparameter, [In] qxt_std_interrupts_interruptHandler_Delegate interruptHandler)
		{
			IPinnable p4; IPin pp4 = default(IPin); IntPtr pi4 = default(IntPtr);
			try
			{
			p4 = interruptHandler;
			if (p4 != null) { pp4 = p4.Pin(); pi4 = pp4.Pointer; }
			return qxt_std_interrupts(mode, value, parameter, extendedparameter, pi4);

			}
			finally
			{
			if (pp4 != null) pp4.Dispose();
			}
		}
		/// <summary>
		/// Raw form taking a battery index byte and a short buffer address.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_std_readbat", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern byte qxt_std_readbat([In] byte battery, [In] IntPtr batteryLevel);
		/// <summary>
		/// ShortArrayPtr is pinned so native code can write through pi1.
		/// </summary>
		public static byte qxt_std_readbat([In] byte battery, [In] ShortArrayPtr batteryLevel)
		{
			IPinnable p1; IPin pp1 = default(IPin); IntPtr pi1 = default(IntPtr);
			try
			{
			p1 = batteryLevel;
			if (p1 != null) { pp1 = p1.Pin(); pi1 = pp1.Pointer; }
			return qxt_std_readbat(battery, pi1);

			}
			finally
			{
			if (pp1 != null) pp1.Dispose();
			}
		}
		/// <summary>
		/// Raw form with three Int32 buffer pointers and a byte flag.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_std_readbatteries", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern byte qxt_std_readbatteries([In] IntPtr battery_0_lvl, [In] IntPtr battery_1_lvl, [In] IntPtr battery_2_lvl, [In] byte force_reading);
		/// <summary>
		/// Any subset of the three buffers may be null. Example: battery_1_lvl null gives (pin0,
		/// IntPtr.Zero, pin2, force_reading).
		/// </summary>
		public static byte qxt_std_readbatteries([In] ArrayPtr<Int32> battery_0_lvl, [In] ArrayPtr<Int32> battery_1_lvl, [In] ArrayPtr<Int32> battery_2_lvl, [In] byte force_reading)
		{
			IPinnable p0; IPin pp0 = default(IPin); IntPtr pi0 = default(IntPtr);
			IPinnable p1; IPin pp1 = default(IPin); IntPtr pi1 = default(IntPtr);
			IPinnable p2; IPin pp2 = default(IPin); IntPtr pi2 = default(IntPtr);
			try
			{
			// Pinned in order 0, 1, 2; if a later Pin() throws, earlier handles are already stored
			// and the finally block releases them.
			p0 = battery_0_lvl;
			if (p0 != null) { pp0 = p0.Pin(); pi0 = pp0.Pointer; }
			p1 = battery_1_lvl;
			if (p1 != null) { pp1 = p1.Pin(); pi1 = pp1.Pointer; }
			p2 = battery_2_lvl;
			if (p2 != null) { pp2 = p2.Pin(); pi2 = pp2.Pointer; }
			// All three pins stay held until this call returns.
			return qxt_std_readbatteries(pi0, pi1, pi2, force_reading);

			}
			finally
			{
			// Each handle is released on its own, so a null middle argument does not stop the
			// third from being disposed.
			if (pp0 != null) pp0.Dispose();
			if (pp1 != null) pp1.Dispose();
			if (pp2 != null) pp2.Dispose();
			}
		}
		/// <summary>
		/// Raw form matching qxt_std_getbatlimits.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_std_setbatlimits", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern byte qxt_std_setbatlimits([In] IntPtr bat);
		/// <summary>
		/// Pins bat so native code can read the new limits from it during the call.
		/// </summary>
		public static byte qxt_std_setbatlimits([In] sBatSetup bat)
		{
			IPinnable p0; IPin pp0 = default(IPin); IntPtr pi0 = default(IntPtr);
			try
			{
			p0 = bat;
			if (p0 != null) { pp0 = p0.Pin(); pi0 = pp0.Pointer; }
			return qxt_std_setbatlimits(pi0);

			}
			finally
			{
			if (pp0 != null) pp0.Dispose();
			}
		}
		/// <summary>
		/// The watchdog functions take only byte values and bind directly.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_wd_disable", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern byte qxt_wd_disable([In] byte device);
		/// <summary>
		/// All four bytes are forwarded in the given order.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_wd_enable", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern byte qxt_wd_enable([In] byte time, [In] byte units, [In] byte watchdog, [In] byte action);
		[DllImport("libqxt.dll", EntryPoint = "qxt_wd_reset", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern byte qxt_wd_reset([In] byte watchdog, [In] byte Blocking);
		/// <summary>
		/// Raw form with five int values before the callback pointer in slot 5.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_width_detection", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern int qxt_width_detection([In] int Signal, [In] int Level, [In] int Min_value, [In] int Max_value, [In] int Action, [In] IntPtr Callback_function);
		/// <summary>
		/// The five ints pass through unchanged, and a null callback becomes IntPtr.Zero.
		/// </summary>
		public static int qxt_width_detection([In] int Signal, [In] int Level, [In] int Min_value, [In] int Max_value, [In] int Action, [In] qxt_width_detection_Callback_function_Delegate Callback_function)
		{
			IPinnable p5; IPin pp5 = default(IPin); IntPtr pi5 = default(IntPtr);
			try
			{
			p5 = Callback_function;
			if (p5 != null) { pp5 = p5.Pin(); pi5 = pp5.Pointer; }
			return qxt_width_detection(Signal, Level, Min_value, Max_value, Action, pi5);

			}
			finally
			{
			if (pp5 != null) pp5.Dispose();
			}
		}
		/// <summary>
		/// Unlike the qxt_i2c_* block functions, the I2CWA forms take an Int16 address, so
		/// addresses above 255 fit.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_I2CWA_readblock", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern byte qxt_I2CWA_readblock([In] Int16 address, [In] byte length, [In] IntPtr chunk);
		/// <summary>
		/// Pins chunk in slot 2; length is forwarded without being checked against the buffer.
		/// </summary>
		public static byte qxt_I2CWA_readblock([In] Int16 address, [In] byte length, [In] ByteArrayPtr chunk)
		{
			IPinnable p2; IPin pp2 = default(IPin); IntPtr pi2 = default(IntPtr);
			try
			{
			p2 = chunk;
			if (p2 != null) { pp2 = p2.Pin(); pi2 = pp2.Pointer; }
			return qxt_I2CWA_readblock(address, length, pi2);

			}
			finally
			{
			if (pp2 != null) pp2.Dispose();
			}
		}
		/// <summary>
		/// Value-only read with an Int16 address, bound directly.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_I2CWA_readbyte", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern byte qxt_I2CWA_readbyte([In] Int16 address);
		/// <summary>
		/// Raw form mirroring qxt_I2CWA_readblock.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_I2CWA_writeblock", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern byte qxt_I2CWA_writeblock([In] Int16 address, [In] byte length, [In] IntPtr chunk);
		/// <summary>
		/// Same pinning as the read form; chunk is held fixed only while native code runs.
		/// </summary>
		public static byte qxt_I2CWA_writeblock([In] Int16 address, [In] byte length, [In] ByteArrayPtr chunk)
		{
			IPinnable p2; IPin pp2 = default(IPin); IntPtr pi2 = default(IntPtr);
			try
			{
			p2 = chunk;
			if (p2 != null) { pp2 = p2.Pin(); pi2 = pp2.Pointer; }
			return qxt_I2CWA_writeblock(address, length, pi2);

			}
			finally
			{
			if (pp2 != null) pp2.Dispose();
			}
		}
		/// <summary>
		/// Value-only write with an Int16 address.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_I2CWA_writebyte", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern byte qxt_I2CWA_writebyte([In] Int16 address, [In] byte value);
		/// <summary>
		/// Bound under the name qxt_LP_Event_Raw because the public method takes the same byte
		/// parameter, and C# cannot overload methods that differ only in return type.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "qxt_LP_Event", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr qxt_LP_Event_Raw([In] byte Event_Number);
		/// <summary>
		/// Wraps the pointer that native code returns instead of pinning an argument. This is the
		/// only method here whose result is a pointer.
		/// </summary>
		public static ByteArrayPtr qxt_LP_Event([In] byte Event_Number)
		{
			// The address belongs to native code; this method only reads it and does not free it.
			IntPtr r0 = qxt_LP_Event_Raw(Event_Number);
			// A non-zero address is wrapped in a new ByteArrayPtr for managed access.
			if (r0 != IntPtr.Zero) return new ByteArrayPtr(r0);
			// A zero address yields default(ByteArrayPtr) instead of a wrapper around IntPtr.Zero,
			// so callers test the result before use.
			return default(ByteArrayPtr);
		}
		/// <summary>
		/// Entry point spelled exactly as exported; parameterless and bound directly with an int
		/// result.
		/// </summary>
		[DllImport("libqxt.dll", EntryPoint = "GET_THE_TIME_FROM_REGISTER", ExactSpelling = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern int GET_THE_TIME_FROM_REGISTER();
	}
}
