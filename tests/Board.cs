/*
 * Test helpers that copy bytes into and out of unmanaged buffers; callers own and dispose the
 * buffer that Bytes returns.
 */
using System.Linq;
using System.Text;
using PInvoker.Marshal;
using Xunit;

// All tests share one process, and so one device stand-in.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InvokeLibQxt.Tests
{
	static class Board
	{
		public static ByteArrayPtr Bytes(params byte[] values)
		{
			var buffer = new ByteArrayPtr(values.Length);
			for (int i = 0; i < values.Length; i++) buffer[i] = values[i];
			return buffer;
		}

		public static byte[] Read(ByteArrayPtr buffer, int length)
		{
			return Enumerable.Range(0, length).Select(i => buffer[i]).ToArray();
		}

		public static string Text(ByteArrayPtr buffer)
		{
			// Decodes at most 32 bytes as ASCII, ending at the first zero byte.
			return Encoding.ASCII.GetString(Read(buffer, 32).TakeWhile(b => b != 0).ToArray());
		}
	}
}
