/*
 * Xunit tests for the sEventRTC and intHandler wrappers. They check that an indexed element is its
 * own view with seven byte fields, and that a wrapper built from an Internal value reads its
 * fields. They also check that ToStruct returns a value showing edits made through the wrapper.
 */
using System;
using InvokeLibQxt;
using PInvoker.Marshal;
using Xunit;

namespace InvokeLibQxt.Tests
{
	public class StructViewTests
	{
		[Fact]
		public void ArrayElementIsAViewOfItsOwnSevenBytes()
		{
			using sEventRTC events = new sEventRTC(3);
			// Writes go through the view of element 1 only.
			sEventRTC second = events[1];
			second.eventcode = 0x11;
			second.day = 24;
			second.month = 12;
			second.year = 26;
			second.hour = 23;
			second.min = 59;
			second.sec = 58;

			using IPin pin = second.Pin();
			sEventRTC view = pin.Pointer;
			Assert.Equal(new byte[] { 0x11, 24, 12, 26, 23, 59, 58 },
				new[] { view.eventcode, view.day, view.month, view.year, view.hour, view.min, view.sec });
			// The neighbours stay zero, so those writes did not spill into elements 0 or 2.
			Assert.Equal(0, events[0].sec);
			Assert.Equal(0, events[2].eventcode);
		}

		[Fact]
		public void WrapperMadeFromAValueReadsAndHandsBackItsFields()
		{
			using sEventRTC rtc = new Internal.sEventRTC { eventcode = 0x21, day = 1, month = 2, year = 3, hour = 4, min = 5, sec = 6 };
			Assert.Equal(0x21, rtc.eventcode);
			Assert.Equal(6, rtc.sec);
			// The change comes after construction, so ToStruct must reflect the current state and
			// not the initial value.
			rtc.month = 11;
			using (rtc.ToStruct(out Internal.sEventRTC value))
			{
				Assert.Equal(11, value.month);
				Assert.Equal(5, value.min);
			}
		}

		[Fact]
		public void IntHandlerFieldsAndBufferKeepTheirOffsets()
		{
			using intHandler block = new Internal.intHandler
			{
				interrupt = 1, count = 2, value = -3, value2 = 4, actual1 = 5, actual2 = int.MaxValue, time = -7,
				buffer = new byte[] { 8, 9, 10, 11 },
			};
			// The negative values and int.MaxValue expose any sign or width error at an int
			// offset.
			Assert.Equal(new[] { 1, 2, -3, 4, 5, int.MaxValue },
				new[] { block.interrupt, block.count, block.value, block.value2, block.actual1, block.actual2 });
			Assert.Equal(-7, block.time);
			ByteArrayPtr buffer = block.buffer;
			Assert.Equal(new byte[] { 8, 9, 10, 11 }, new[] { buffer[0], buffer[1], buffer[2], buffer[3] });

			// Both edits happen before ToStruct, which checks that each one reaches the returned
			// value.
			buffer[0] = 0xFF;
			block.time = 1234;
			using (block.ToStruct(out Internal.intHandler value))
			{
				Assert.Equal(new byte[] { 0xFF, 9, 10, 11 }, value.buffer);
				Assert.Equal(1234, value.time);
				Assert.Equal(int.MaxValue, value.actual2);
			}
		}
	}
}
