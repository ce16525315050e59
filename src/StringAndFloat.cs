/*
 * Plain pair of a type string and a float value.
 */
using System.Xml.Serialization;

public struct StringAndFloat
{
	public string type;

	public float value;
}
