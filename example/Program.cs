/*
 * Runs one pass over the device binding. Each native call gets an unmanaged wrapper created in a
 * using block, and the call fills or reads it. The fields are printed through the wrapper before
 * disposal frees its memory.
 */
using System;
using System.Text;
using InvokeLibQxt;
using PInvoker.Marshal;

// Initialises the device, prints its inventory, writes and reads back a DIO port, sets and reads the clock, and
// stores and reads back a key.
class Program
{
	/// <summary>
	/// Maps each byte straight to a char and stops at the first zero byte or after 32 bytes, so an
	/// unterminated field gives all 32 characters.
	/// </summary>
	static string Text(ByteArrayPtr field)
	{
		var text = new StringBuilder();
		for (int i = 0; i < 32 && field[i] != 0; i++) text.Append((char)field[i]);
		return text.ToString();
	}

	static void Main()
	{
		NativeFunctions.qxt_device_init();

		using (var inventory = new hw_inventory())
		{
			NativeFunctions.qxt_hw_inventory(inventory);
			Console.WriteLine($"board: {Text(inventory.target_id)}, driver: {Text(inventory.driver_product)} {Text(inventory.driver_version)}");
		}

		// The dword lands low byte first in ports 0 to 3, so the read should return the same
		// value.
		NativeFunctions.qxt_dio_writedword(0, 0x0000A5F0);
		Console.WriteLine($"DIO port 0 written 0x0000A5F0, read 0x{NativeFunctions.qxt_dio_readdword(0):X8}");

		using (sEventRTC date = new InvokeLibQxt.Internal.sEventRTC { day = 14, month = 12, year = 26, hour = 9, min = 30, sec = 0 })
		using (var now = new sEventRTC())
		{
			NativeFunctions.qxt_rtc_setdate(date, 0);
			NativeFunctions.qxt_rtc_getdate(now, 0);
			Console.WriteLine($"clock: {now.day:00}.{now.month:00}.{now.year:00} {now.hour:00}:{now.min:00}:{now.sec:00}");
		}

		using (var key = new ByteArrayPtr(4))
		using (var read = new ByteArrayPtr(4))
		using (var status = new ByteArrayPtr(1))
		{
			for (int i = 0; i < 4; i++) key[i] = (byte)(0x10 + i);
			NativeFunctions.qxt_key_set(key, 4, 0);
			byte result = NativeFunctions.qxt_key_get(read, status, 0);
			Console.WriteLine($"key 0: status {status[0]}, result {result}, data {read[0]:X2} {read[1]:X2} {read[2]:X2} {read[3]:X2}");
		}
	}
}
