/*
 * Calls each managed handler through its own native pointer. One wrapper turns the lambda into a
 * function pointer, and a second wrapper built from that pointer invokes it. The handler must
 * receive the same values, or null.
 */
using System;
using InvokeLibQxt;
using PInvoker.Marshal;
using Xunit;

namespace InvokeLibQxt.Tests
{
	public class CallbackTests
	{
		[Fact]
		public void IntHandlerCallbackReachesTheManagedHandlerThroughItsPointer()
		{
			int[] seen = null;
			bool sawNull = false;
			var handler = new qxt_battery_check_BatteryCallBack_Delegate(h =>
			{
				if (h == null) sawNull = true;
				else seen = new[] { h.interrupt, h.count, h.value, h.value2, h.actual1, h.actual2, h.time, h.buffer[3] };
			});
			var caller = new qxt_battery_check_BatteryCallBack_Delegate(handler.Pointer);
			using (intHandler block = new Internal.intHandler { interrupt = 3, count = 1, value2 = 0b100110, time = 600, buffer = new byte[] { 0, 0, 0, 7 } })
			{
				caller.Invoke(block);
			}
			// Fields left unset in the block arrive as 0, and the short time keeps 600.
			Assert.Equal(new[] { 3, 1, 0, 0b100110, 0, 0, 600, 7 }, seen);

			caller.Invoke(null);
			Assert.True(sawNull);
			// Keeps the handler, whose delegate backs Pointer, reachable through the calls made
			// via caller.
			GC.KeepAlive(handler);
		}

		[Fact]
		public void ArrayCallbackReachesTheManagedHandlerThroughItsPointer()
		{
			int[] seen = null;
			bool sawNull = false;
			var handler = new qxt_douts_supervision_callbackfunction_Delegate(port =>
			{
				if (port == null) sawNull = true;
				else seen = new[] { port[0], port[1] };
			});
			var caller = new qxt_douts_supervision_callbackfunction_Delegate(handler.Pointer, true);
			using (var ports = new ArrayPtr<int>(2))
			{
				ports[0] = 0x0F;
				// -1 checks that the sign survives the round trip through the int array.
				ports[1] = -1;
				caller.Invoke(ports);
			}
			Assert.Equal(new[] { 0x0F, -1 }, seen);

			caller.Invoke(null);
			Assert.True(sawNull);
			GC.KeepAlive(handler);
		}
	}
}
