/*
 * Exercises battery limits and door intrusion. Both are driven by qxt_int_fault_insertion, which
 * injects door states and three battery levels in one call. The clock is set before the doors move
 * so the logged events carry a known date.
 */
using System;
using System.Collections.Generic;
using InvokeLibQxt;
using PInvoker.Marshal;
using Xunit;
using static InvokeLibQxt.Tests.Board;

namespace InvokeLibQxt.Tests
{
	public class IntrusionTests
	{
		public IntrusionTests()
		{
			NativeFunctions.qxt_device_init();
		}

		[Fact]
		public void BatteryLevelsAreReadBackAndLimitCrossingsReported()
		{
			using sBatSetup limits = new Internal.sBatSetup
			{
				bat0_lvlw = 2800, bat1_lvlw = 2700, bat2_lvlw = 2600, bat0_lvla = 2500, bat1_lvla = 2400, bat2_lvla = 2300,
			};
			Assert.Equal(0, NativeFunctions.qxt_std_setbatlimits(limits));
			using var stored = new sBatSetup();
			Assert.Equal(0, NativeFunctions.qxt_std_getbatlimits(stored));
			Assert.Equal(new[] { 2800, 2700, 2600, 2500, 2400, 2300 },
				new[] { stored.bat0_lvlw, stored.bat1_lvlw, stored.bat2_lvlw, stored.bat0_lvla, stored.bat1_lvla, stored.bat2_lvla });

			var seen = new List<int[]>();
			var check = new qxt_battery_check_BatteryCallBack_Delegate(h => seen.Add(new[] { h.interrupt, h.value2 }));
			Assert.Equal(0, NativeFunctions.qxt_battery_check(10, check));
			NativeFunctions.qxt_int_fault_insertion(0, 0, 2900, 2900, 2900);
			// Trace: 2900 clears every limit and reports nothing. Battery 0 at 2800 then reaches
			// its warning level (code 1, bits 0 and 1), and battery 1 at 2000 falls below its
			// alarm level 2400 (code 2, bits 2 and 3), giving value2 = 9.
			NativeFunctions.qxt_int_fault_insertion(0, 0, 2800, 2000, 2900);
			Assert.Equal(new[] { new[] { 3, 1 | 2 << 2 } }, seen);

			using var level = new ShortArrayPtr(1);
			// Batteries are numbered from 0, so battery 1 reads the 2000 injected last, and
			// battery 3 is refused with 1.
			Assert.Equal(0, NativeFunctions.qxt_std_readbat(1, level));
			Assert.Equal(2000, level[0]);
			using var first = new ArrayPtr<int>(1);
			using var third = new ArrayPtr<int>(1);
			// A null pointer is accepted and leaves the second battery unread.
			Assert.Equal(0, NativeFunctions.qxt_std_readbatteries(first, null, third, 0));
			Assert.Equal(new[] { 2800, 2900 }, new[] { first[0], third[0] });
			Assert.Equal(1, NativeFunctions.qxt_std_readbat(3, level));
			GC.KeepAlive(check);
		}

		[Fact]
		public void DoorsOpeningAndClosingAreLoggedSignalledAndEraseProtectedKeys()
		{
			using (sEventRTC date = new Internal.sEventRTC { day = 14, month = 12, year = 26, hour = 1, min = 2, sec = 3 })
				NativeFunctions.qxt_rtc_setdate(date, 0);
			using (sIntrusionSetup setup = new Internal.sIntrusionSetup { itrusion0_type = 1, itrusion2_type = 2 })
				Assert.Equal(0, NativeFunctions.qxt_int_defineintrusions(setup));
			var seen = new List<int[]>();
			var opened = new qxt_std_interrupts_interruptHandler_Delegate(h => seen.Add(new[] { h.interrupt, h.value, h.value2, h.actual1 }));
			var closed = new qxt_std_interrupts_interruptHandler_Delegate(h => seen.Add(new[] { h.interrupt, h.value, h.value2, h.actual1 }));
			// Both handlers append to one list, so the expected list fixes the order across them.
			Assert.Equal(0, NativeFunctions.qxt_std_interrupts(1, 1, 0b0101, 0, opened));
			Assert.Equal(0, NativeFunctions.qxt_std_interrupts(2, 1, 0b0101, 0, closed));
			using (var key = Bytes(1, 2, 3))
				NativeFunctions.qxt_key_set(key, 3, 0);
			Assert.Equal(0, NativeFunctions.qxt_key_protect(0b0100));

			Assert.Equal(0, NativeFunctions.qxt_int_fault_insertion(0b1101, 0b1101, 3000, 3000, 3000));
			using var doors = new ByteArrayPtr(1);
			Assert.Equal(0, NativeFunctions.qxt_int_readintrusion(doors, 0xFF));
			// Door 3 is set in the injected state but has type 0, so only doors 0 and 2 are
			// reported; the mask then limits the answer to door 0.
			Assert.Equal(0b0101, doors[0]);
			Assert.Equal(0, NativeFunctions.qxt_int_readintrusion(doors, 0b0001));
			Assert.Equal(0b0001, doors[0]);
			using var status = new ByteArrayPtr(1);
			NativeFunctions.qxt_key_status(0, status);
			// Key 0, stored before the doors opened, now has status 0: the intrusion erased it.
			Assert.Equal(0, status[0]);

			Assert.Equal(0, NativeFunctions.qxt_int_fault_insertion(0b0001, 0, 3000, 3000, 3000));
			Assert.Equal(new[] { new[] { 2, 1, 0b0001, 0b0001 }, new[] { 2, 1, 0b0101, 0b0100 }, new[] { 2, 2, 0b0100, 0b0001 } }, seen);

			// Three events are logged, and getevent pops the oldest, leaving two. qxt_LP_Event
			// reads the remaining events by position from 1 without removing them, and gives null
			// past the end. getevent returns 2 once the log is empty.
			Assert.Equal(3, NativeFunctions.qxt_int_readevents());
			using var evt = new sEventRTC();
			Assert.Equal(0, NativeFunctions.qxt_int_getevent(evt));
			Assert.Equal(new byte[] { 0x10, 14, 12, 26, 1, 2, 3 }, new[] { evt.eventcode, evt.day, evt.month, evt.year, evt.hour, evt.min, evt.sec });
			Assert.Equal(2, NativeFunctions.qxt_int_readevents());
			Assert.Equal(0x12, NativeFunctions.qxt_LP_Event(1)[0]);
			Assert.Equal(0x20, NativeFunctions.qxt_LP_Event(2)[0]);
			Assert.Null(NativeFunctions.qxt_LP_Event(3));
			NativeFunctions.qxt_int_getevent(evt);
			NativeFunctions.qxt_int_getevent(evt);
			Assert.Equal(0x20, evt.eventcode);
			Assert.Equal(2, NativeFunctions.qxt_int_getevent(evt));
			GC.KeepAlive(opened);
			GC.KeepAlive(closed);
		}
	}
}
