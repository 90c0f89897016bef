/*
 * Byte-buffer helpers: copy bytes into a buffer at an offset, and read little-endian 16-bit
 * values.
 */
using System;
using UnityEngine;
public class data_viewer
{
	public static void write_bytes(byte[] dst, int offset, byte[] value)
	{
		System.Array.Copy (value, 0, dst, offset, value.Length);
	}

	public static ushort read_ushort_le(byte[] data, int offset)
	{
		return (ushort)(data[offset] | (data[offset + 1] << 8));
	}
}
