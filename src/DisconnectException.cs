/*
 * Exception with no message, thrown when a read returns zero bytes.
 */
using System;

public class DisconnectException : Exception
{
	public DisconnectException()
	{
	}
}
