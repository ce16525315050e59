/*
 * Converts strings or byte arrays to and from gzip-compressed form using SharpZipLib's gzip
 * streams. The string overloads encode text as UTF-8, compress it and wrap the bytes in Base64.
 * Decompress(string) does the same steps in reverse order, so it only accepts Base64 text that
 * holds gzip data.
 */
using System;
using System.Text;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;

namespace Assets.Scripts.Utils
{
	public class Compression
	{
		public Compression ()
		{
		}

		public static string Compress (string value)
		{
			return System.Convert.ToBase64String(Compress(System.Text.Encoding.UTF8.GetBytes(value)));
		}

		public static string Decompress (string value)
		{
			return System.Text.Encoding.UTF8.GetString (Decompress (Convert.FromBase64String (value)));
		}

		public static byte[] Decompress(byte[] gzip)
		{
			using (GZipInputStream stream = new GZipInputStream(new MemoryStream(gzip)))
			{
				const int size = 4096;
				byte[] buffer = new byte[size];
				using (MemoryStream memory = new MemoryStream())
				{
					int count = 0;
					do
					{
						// Reads 4096-byte chunks until Read returns 0 and writes only the bytes
						// actually read, so the output is exactly the decompressed length.
						count = stream.Read(buffer, 0, size);
						if (count > 0)
						{
							memory.Write(buffer, 0, count);
						}
					}
					while (count > 0);
					return memory.ToArray();
				}
			}
		}

		public static byte[] Compress(byte[] raw) 
		{
			using (MemoryStream memory = new MemoryStream())
			{
				using (GZipOutputStream gzip = new GZipOutputStream(memory)) 
				{
					gzip.Write(raw, 0, raw.Length);
					// Closing flushes the remaining compressed data and the gzip trailer into
					// memory before ToArray runs; ToArray still returns the bytes after the
					// MemoryStream is closed.
					gzip.Close();
				}
				return memory.ToArray();
			}
		}
	}
}
