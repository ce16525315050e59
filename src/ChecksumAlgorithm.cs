using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Checksums the client sends: the stamp on each request (of the device id and the request's
/// timestamp, so a replayed request shows) and the checksum of a stats signature.
/// </summary>
public static class ChecksumAlgorithm
{
	public static string Checksum(long timestamp)
	{
		return StrCheckSum(UniqueDevice.Id + ":" + timestamp);
	}

	/// <summary>
	/// Lower-case hex of the MD5 of the text's UTF-8 bytes.
	/// </summary>
	public static string StrCheckSum(string text)
	{
		byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(text ?? string.Empty));
		return Convert.ToHexString(hash).ToLowerInvariant();
	}
}
