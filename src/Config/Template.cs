/*
 * Config template contract exposing one parameterless OnLoaded callback.
 */
namespace Config
{
	public interface Template
	{
		void OnLoaded();
	}
}
