/*
 * Covers the memory devices: I2C device memory, the 16-bit wide-address memory, key slots and a
 * hash over a wide-address range. qxt_i2c_SetDevice is shared state: each later I2C byte or block
 * call goes to the device last selected. A test that switches devices must reselect before reading
 * back.
 */
using InvokeLibQxt;
using PInvoker.Marshal;
using Xunit;
using static InvokeLibQxt.Tests.Board;

namespace InvokeLibQxt.Tests
{
	public class MemoryTests
	{
		public MemoryTests()
		{
			NativeFunctions.qxt_device_init();
		}

		[Fact]
		public void I2cDevicesKeepTheirOwnMemory()
		{
			NativeFunctions.qxt_i2c_init();
			NativeFunctions.qxt_i2c_SetDevice(3);
			Assert.Equal(0, NativeFunctions.qxt_i2c_writebyte(0x10, 0x42));
			using (var block = Bytes(1, 2, 3))
				Assert.Equal(0, NativeFunctions.qxt_i2c_writeblock(0x20, 3, block));

			NativeFunctions.qxt_i2c_SetDevice(4);
			// Device 4 has its own memory, so address 0x10 still reads 0 there.
			Assert.Equal(0, NativeFunctions.qxt_i2c_readbyte(0x10));
			// The raw write takes the address as its first byte: 7 goes to 0x10 and 8 to 0x11.
			using (var chunk = Bytes(0x10, 7, 8))
				Assert.Equal(0, NativeFunctions.qxt_i2c_WriteDevice(chunk, 3));
			Assert.Equal(8, NativeFunctions.qxt_i2c_readbyte(0x11));

			NativeFunctions.qxt_i2c_SetDevice(3);
			Assert.Equal(0x42, NativeFunctions.qxt_i2c_readbyte(0x10));
			using var read = new ByteArrayPtr(3);
			Assert.Equal(0, NativeFunctions.qxt_i2c_readblock(0x20, 3, read));
			Assert.Equal(new byte[] { 1, 2, 3 }, Read(read, 3));

			Assert.Equal(0, NativeFunctions.qxt_i2c_writecontrol(0x80));
			Assert.Equal(0, NativeFunctions.qxt_i2c_writeprescaler(0x31));
			Assert.Equal(0x80, NativeFunctions.qxt_i2c_readcontrol());
			Assert.Equal(0x31, NativeFunctions.qxt_i2c_readprescaler());
			Assert.Equal(0, NativeFunctions.qxt_i2c_readstatus());

			// A 2-byte block from 0xFF would pass the 8-bit address end, so it fails with 1 and
			// the status register then reads 1.
			Assert.Equal(1, NativeFunctions.qxt_i2c_readblock(0xFF, 2, read));
			Assert.Equal(1, NativeFunctions.qxt_i2c_readstatus());
		}

		[Fact]
		public void WideAddressMemoryUsesAllSixteenBits()
		{
			Assert.Equal(0, NativeFunctions.qxt_I2CWA_writebyte(0x0105, 0x99));
			Assert.Equal(0x99, NativeFunctions.qxt_I2CWA_readbyte(0x0105));
			// 0x0005 differs from 0x0105 only in the high byte and reads 0, so the high byte is
			// not dropped.
			Assert.Equal(0, NativeFunctions.qxt_I2CWA_readbyte(0x0005));

			using (var block = Bytes(4, 5, 6))
				Assert.Equal(0, NativeFunctions.qxt_I2CWA_writeblock(unchecked((short)0xFF00), 3, block));
			using var read = new ByteArrayPtr(3);
			Assert.Equal(0, NativeFunctions.qxt_I2CWA_readblock(unchecked((short)0xFF00), 3, read));
			Assert.Equal(new byte[] { 4, 5, 6 }, Read(read, 3));
			Assert.Equal(1, NativeFunctions.qxt_I2CWA_readblock(unchecked((short)0xFFFF), 2, read));
		}

		[Fact]
		public void KeyIsStoredReadBackAndUnset()
		{
			using (var key = Bytes(9, 8, 7, 6, 5))
				Assert.Equal(0, NativeFunctions.qxt_key_set(key, 5, 2));
			using var data = new ByteArrayPtr(64);
			using var status = new ByteArrayPtr(1);
			Assert.Equal(0, NativeFunctions.qxt_key_get(data, status, 2));
			Assert.Equal(new byte[] { 9, 8, 7, 6, 5 }, Read(data, 5));
			Assert.Equal(1, status[0]);

			Assert.Equal(0, NativeFunctions.qxt_key_unset(2));
			Assert.Equal(0, NativeFunctions.qxt_key_status(2, status));
			Assert.Equal(0, status[0]);
			// Once unset, the slot reports status 0 and get returns 2; slot 8 is refused with 1.
			Assert.Equal(2, NativeFunctions.qxt_key_get(data, status, 2));
			Assert.Equal(1, NativeFunctions.qxt_key_set(data, 5, 8));
		}

		[Fact]
		public void HashFollowsTheRangeAndTheSeed()
		{
			using var digest = new ByteArrayPtr(4);
			byte[] Hash(ByteArrayPtr seed)
			{
				Assert.Equal(0, NativeFunctions.qxt_hash(0, 0, 0x100, 0x103, seed, digest, 0));
				return Read(digest, 4);
			}
			using (var block = Bytes(1, 2, 3, 4))
				NativeFunctions.qxt_I2CWA_writeblock(0x100, 4, block);
			byte[] plain = Hash(null);
			using (var seed = Bytes(0xDE, 0xAD, 0xBE, 0xEF))
				Assert.NotEqual(plain, Hash(seed));

			// The hash covers 0x100 to 0x103 inclusive. Changing 0x103 changes the digest, but
			// changing 0x104 does not once 0x103 is restored to 4.
			NativeFunctions.qxt_I2CWA_writebyte(0x103, 0xFF);
			Assert.NotEqual(plain, Hash(null));
			NativeFunctions.qxt_I2CWA_writebyte(0x104, 0xFF);
			NativeFunctions.qxt_I2CWA_writebyte(0x103, 4);
			Assert.Equal(plain, Hash(null));

			Assert.Equal(1, NativeFunctions.qxt_hash(1, 0, 0, 64, null, digest, 0));
		}
	}
}
