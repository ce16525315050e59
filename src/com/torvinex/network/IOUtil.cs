/*
 * Byte helpers for the length-prefixed protocol: big-endian int conversion, raw char copies of
 * strings, and loops that read an exact byte count from a socket or a stream.
 */
using System;
using System.IO;
using System.Net.Sockets;
namespace  com.torvinex.network
{
	public class IOUtil{
		public static byte[] intToByteArray(int len)
		{
			byte[] data = new byte[4]; // same as integer size
			// Big-endian: 300 becomes 00 00 01 2C.
			data [0] = (byte) (len >> 24);
			data [1] = (byte) (len >> 16);
			data [2] = (byte) (len >> 8);
			data [3] = (byte) (len >> 0);
			return data;
		}
		
		public static int byteArrayToInt(byte[] data){
			int result = 0;
			for (int i = 0; i < data.Length; i++){
				// Folds bytes in from most to least significant, so {0, 0, 1, 44} gives 300.
				result = (result << 8) + (data [i] & 0xff);
			}
			return result;
		}
		
		public static byte[] GetBytes(string str)
		{
			// Copies each char's two bytes as they are in memory; no text encoding is applied.
			byte[] bytes = new byte[str.Length * sizeof(char)];
			System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
			return bytes;
		}
		
		public static string GetString(byte[] bytes)
		{
			char[] chars = new char[bytes.Length / sizeof(char)];
			System.Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
			return new string(chars);
		}
		
		public static byte[] GetFullMessage(Socket sck, int msgLen, PorgressCallback callback)
		{
			var buffer = new byte[msgLen];
			
			var dataBuffer = new byte[msgLen];
			int offSet = 0;
			// Each read asks only for the bytes still missing and the callback runs after each
			// chunk. A zero-byte read means the peer closed and throws DisconnectException; a
			// msgLen of 0 returns an empty array without reading.
			while(msgLen > offSet ){
				var totalByteReceived =  sck.Receive(buffer,0, msgLen - offSet, SocketFlags.None);
				if (totalByteReceived == 0)
				{
					throw new DisconnectException();
				}
				Buffer.BlockCopy(buffer, 0, dataBuffer, offSet, totalByteReceived);
				offSet += totalByteReceived;
				callback();
			}
			return dataBuffer;
		}
		
		public static byte[] GetFullMessage(Stream stream, int msgLen, PorgressCallback callback)
		{
			var buffer = new byte[msgLen];
			var dataBuffer = new byte[msgLen];
			int offSet = 0;
			while(msgLen > offSet ){
				int totalByteReceived =  stream.Read(buffer,0, msgLen - offSet);
                if (totalByteReceived == 0)
                {
                    throw new DisconnectException();
                }

				Buffer.BlockCopy(buffer, 0, dataBuffer, offSet, totalByteReceived);
				offSet += totalByteReceived;
				callback();
			}
			return dataBuffer;
		}
	}
}
