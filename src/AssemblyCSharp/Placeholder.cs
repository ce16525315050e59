/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace AssemblyCSharp
{
	public class Placeholder
	{
		public Placeholder ()
		{
		}
	}
}
