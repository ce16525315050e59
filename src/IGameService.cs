/// <summary>
/// Service contract with two startup hooks, Initialize and PostInitialize.
/// </summary>
public interface IGameService
{
	void Initialize();

	void PostInitialize();
}
