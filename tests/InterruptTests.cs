/*
 * Checks that registered callbacks fire from DIO port writes and from setting the clock. Handlers
 * append to a list, so the assertions fix both count and order. GC.KeepAlive holds each delegate
 * until the test ends.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using InvokeLibQxt;
using Xunit;

namespace InvokeLibQxt.Tests
{
	public class InterruptTests
	{
		public InterruptTests()
		{
			NativeFunctions.qxt_device_init();
		}

		[Fact]
		public void DigitalInputInterruptFiresOnWatchedRisingEdgesAndIsHandedOutOnce()
		{
			var seen = new List<int[]>();
			var handler = new qxt_din_interrupts_interruptHandler_Delegate(h =>
				seen.Add(new[] { h.interrupt, h.count, h.value, h.value2, h.actual1, h.actual2 }));
			// Trace: 0x03 raises bits 0 and 1 inside mask 0x0F and fires. 0x01 only clears a bit,
			// and 0x11 raises bit 4, outside the mask. Setting port 5 bit 0 raises bit 8 of ports
			// 4 to 7, which the second mask 0x100 watches, so it fires again with count 2.
			Assert.Equal(0, NativeFunctions.qxt_din_interrupts(0x0F, 0x100, 1, handler));

			NativeFunctions.qxt_dio_writebyte(0, 0x03);
			NativeFunctions.qxt_dio_writebyte(0, 0x01);
			NativeFunctions.qxt_dio_writebyte(0, 0x11);
			NativeFunctions.qxt_dio_setbit(5, 0x01);
			Assert.Equal(new[] { new[] { 1, 1, 0x03, 0, 0x03, 0 }, new[] { 1, 2, 0x11, 0x100, 0, 0x100 } }, seen);

			using var block = new intHandler();
			Assert.Equal(0, NativeFunctions.qxt_io_waitinterrupt(block));
			Assert.Equal(new[] { 1, 2, 0x100 }, new[] { block.interrupt, block.count, block.actual2 });
			// The pending interrupt is handed out once; a second wait finds none and returns 2.
			Assert.Equal(2, NativeFunctions.qxt_io_waitinterrupt(block));
			Assert.Equal(1, NativeFunctions.qxt_din_interrupts(0x0F, 0, 3, handler));
			GC.KeepAlive(handler);
		}

		[Fact]
		public void OutputSupervisionReportsThePortsWhenASupervisedBitChanges()
		{
			var seen = new List<int[]>();
			var callback = new qxt_douts_supervision_callbackfunction_Delegate(port => seen.Add(new[] { port[0], port[1] }));
			// Only bits 8 to 15 are supervised, so writing port 0 reports nothing and writing port
			// 1 reports the ports as 0x01FF. Nothing is reported after supervision is switched
			// off.
			Assert.Equal(0, NativeFunctions.qxt_douts_supervision(1, 0xFF00, 0, callback));

			NativeFunctions.qxt_dio_writebyte(0, 0xFF);
			NativeFunctions.qxt_dio_writebyte(1, 0x01);
			Assert.Equal(0, NativeFunctions.qxt_douts_supervision(0, 0xFF00, 0, callback));
			NativeFunctions.qxt_dio_writebyte(1, 0x00);
			Assert.Equal(new[] { new[] { 0x01FF, 0 } }, seen);
			GC.KeepAlive(callback);
		}

		[Fact]
		public void PulseWidthIsReportedOnlyWithinTheRange()
		{
			var seen = new List<int[]>();
			var callback = new qxt_width_detection_Callback_function_Delegate(pulse => seen.Add(new[] { pulse[0], pulse[1] }));
			// Watches bit 12, which is port 1 bit 4, for pulses of 30 to 10000. The 60 ms pulse,
			// with slack for timing, is reported; the immediate second pulse is too short.
			Assert.Equal(0, NativeFunctions.qxt_width_detection(12, 1, 30, 10000, 1, callback));

			NativeFunctions.qxt_dio_setbit(1, 0x10);
			Thread.Sleep(60);
			NativeFunctions.qxt_dio_clearbit(1, 0x10);
			NativeFunctions.qxt_dio_setbit(1, 0x10);
			NativeFunctions.qxt_dio_clearbit(1, 0x10);

			Assert.Single(seen);
			Assert.Equal(12, seen[0][0]);
			Assert.InRange(seen[0][1], 55, 10000);
			Assert.Equal(1, NativeFunctions.qxt_width_detection(12, 1, 100, 30, 1, callback));
			GC.KeepAlive(callback);
		}

		[Fact]
		public void SettingTheClockCallsTheTimeSetHandlerWithTheSecondsOfTheDay()
		{
			var seen = new List<int[]>();
			var handler = new qxt_settime_interrupt_interruptHandler_Delegate(h => seen.Add(new[] { h.interrupt, h.value }));
			Assert.Equal(0, NativeFunctions.qxt_settime_interrupt(1, handler));

			using (sEventRTC date = new Internal.sEventRTC { day = 1, month = 2, year = 3, hour = 10, min = 20, sec = 30 })
				Assert.Equal(0, NativeFunctions.qxt_rtc_setdate(date, 0));
			// 37230 is 10:20:30 as seconds of the day: 36000 + 1200 + 30.
			Assert.Equal(new[] { new[] { 4, 37230 } }, seen);
			Assert.Equal(1, NativeFunctions.qxt_settime_interrupt(2, handler));
			GC.KeepAlive(handler);
		}
	}
}
