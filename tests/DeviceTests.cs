/*
 * Covers the synchronous device calls: identity strings, digital I/O ports at byte, word and dword
 * widths, lamp flashing, the watchdog and the clock. The constructor calls qxt_device_init before
 * each test. Calls return 0 on success. The tests expect 1 for out-of-range arguments or a null
 * buffer, and 2 for a call made in the wrong state.
 */
using InvokeLibQxt;
using PInvoker.Marshal;
using Xunit;
using static InvokeLibQxt.Tests.Board;

namespace InvokeLibQxt.Tests
{
	public class DeviceTests
	{
		public DeviceTests()
		{
			NativeFunctions.qxt_device_init();
		}

		[Fact]
		public void IdentityFillsEveryInventoryField()
		{
			using var inventory = new hw_inventory();
			Assert.Equal(0, NativeFunctions.qxt_hw_inventory(inventory));
			Assert.Equal(new[] { "stand-in board", "libqxt stand-in driver", "1.0.0", "libqxt stand-in", "1.0.0", "0.1" },
				new[] { Text(inventory.target_id), Text(inventory.driver_product), Text(inventory.driver_version),
					Text(inventory.library_product), Text(inventory.library_version), Text(inventory.log_fw_version) });
			Assert.Equal(0x0100, NativeFunctions.qxt_get_fpga_version());

			using var firmware = new ArrayPtr<int>(2);
			Assert.Equal(0, NativeFunctions.qxt_std_getfirmware(firmware));
			Assert.Equal(new[] { 1, 0 }, new[] { firmware[0], firmware[1] });
			using var manufacturer = new ByteArrayPtr(32);
			using var model = new ByteArrayPtr(32);
			Assert.Equal(0, NativeFunctions.qxt_std_getmanufacturer(manufacturer));
			Assert.Equal(0, NativeFunctions.qxt_std_getmodel(model));
			Assert.Equal("stand-in maker", Text(manufacturer));
			Assert.Equal("stand-in model", Text(model));
			Assert.Equal(1, NativeFunctions.qxt_std_getmodel(null));
		}

		[Fact]
		public void DigitalIoReadsBackEveryWidthLittleEndian()
		{
			// The dword lands low byte first in ports 0 to 3 as 78 56 34 12, so port 0 reads 0x78
			// and the word at port 1 reads 0x3456.
			Assert.Equal(0, NativeFunctions.qxt_dio_writedword(0, 0x12345678));
			Assert.Equal(0x78, NativeFunctions.qxt_dio_readbyte(0));
			Assert.Equal(0x3456, NativeFunctions.qxt_dio_readword(1));
			Assert.Equal(0x12345678, NativeFunctions.qxt_dio_readdword(0));

			Assert.Equal(0, NativeFunctions.qxt_dio_writeword(8, 0xABCD));
			Assert.Equal(0, NativeFunctions.qxt_dio_writebyte(10, 0x5A));
			// Ports 8 and 9 hold CD AB, port 10 holds 5A and port 11 stays 0, giving 0x005AABCD.
			Assert.Equal(0x005AABCD, NativeFunctions.qxt_dio_readdword(8));
			Assert.Equal(0xAB, NativeFunctions.qxt_dio_readbyte(9));

			// setbit ORs the mask, 0x5A | 0x81 = 0xDB; clearbit removes it, 0xDB & ~0x0A = 0xD1.
			Assert.Equal(0, NativeFunctions.qxt_dio_setbit(10, 0x81));
			Assert.Equal(0xDB, NativeFunctions.qxt_dio_readbyte(10));
			Assert.Equal(0, NativeFunctions.qxt_dio_clearbit(10, 0x0A));
			Assert.Equal(0xD1, NativeFunctions.qxt_dio_readbyte(10));

			// A dword at port 61 would reach port 64, past the last port, so it is refused and
			// nothing is written.
			Assert.Equal(1, NativeFunctions.qxt_dio_writedword(61, 1));
			Assert.Equal(0, NativeFunctions.qxt_dio_readdword(61));
		}

		[Fact]
		public void LampFlashingWritesThePatternAndThenTheEndPattern()
		{
			Assert.Equal(0, NativeFunctions.qxt_lamp_flashing(5, 1, 0xAA, 0x55));
			Assert.Equal(0xAA, NativeFunctions.qxt_dio_readbyte(5));
			Assert.Equal(0, NativeFunctions.qxt_lamp_flashing(5, 0, 0xAA, 0x55));
			Assert.Equal(0x55, NativeFunctions.qxt_dio_readbyte(5));
			Assert.Equal(1, NativeFunctions.qxt_lamp_flashing(64, 1, 0xAA, 0x55));
		}

		[Fact]
		public void WatchdogResetsOnlyWhileArmed()
		{
			// Reset is refused with 2 until the watchdog is enabled, again when its first argument
			// is 0, and again after disable.
			Assert.Equal(2, NativeFunctions.qxt_wd_reset(1, 0));
			Assert.Equal(0, NativeFunctions.qxt_wd_enable(10, 1, 1, 0));
			Assert.Equal(0, NativeFunctions.qxt_wd_reset(1, 0));
			Assert.Equal(2, NativeFunctions.qxt_wd_reset(0, 0));
			Assert.Equal(0, NativeFunctions.qxt_wd_disable(1));
			Assert.Equal(2, NativeFunctions.qxt_wd_reset(1, 0));
			Assert.Equal(1, NativeFunctions.qxt_wd_enable(10, 1, 2, 0));
		}

		[Fact]
		public void ClockReadsBackTheDateItWasSet()
		{
			using sEventRTC set = new Internal.sEventRTC { day = 14, month = 12, year = 26, hour = 1, min = 2, sec = 3 };
			Assert.Equal(0, NativeFunctions.qxt_rtc_setdate(set, 0));
			using var got = new sEventRTC();
			Assert.Equal(0, NativeFunctions.qxt_rtc_getdate(got, 0));
			Assert.Equal(new byte[] { 14, 12, 26, 1, 2, 3 }, new[] { got.day, got.month, got.year, got.hour, got.min, got.sec });
			// 3723 is 1 h 2 min 3 s as seconds of the day: 3600 + 120 + 3.
			Assert.Equal(3723, NativeFunctions.GET_THE_TIME_FROM_REGISTER());
			Assert.Equal(1, NativeFunctions.qxt_rtc_getdate(got, 1));
		}
	}
}
