using System.Collections.Generic;

/// <summary>
/// A global container used to store and manage game services.
/// </summary>
public class GameServiceManager
{
    /// <summary>
    /// Holds one instance per exact type argument T. The key is typeof(T), not the runtime type of
    /// the service.
    /// </summary>
    private static Dictionary<System.Type, IGameService> services = new Dictionary<System.Type, IGameService>();
    private static bool initialized = false;

    /// <summary>
    /// Destroys all game services and resets this manager.
    /// </summary>
    public static void Destroy()
    {
        // This only forgets the services without calling anything on them. Services registered
        // afterwards wait for the next InitializeServices.
        services.Clear();
        initialized = false;
    }

    /// <summary>
    /// Registers a new game service. This can be only a class of type IGameService!
    /// </summary>
    /// <param name="service">The new game service instance.</param>
    /// <typeparam name="T">The type of this game service. This must be a subtype of IGameService!</typeparam>
    /// <returns>True if the registration was successful - false if not (e.g. if there is already a registered game service for the passed type).</returns>
    public static bool RegisterService<T>(T service) where T : IGameService
    {
        bool success = false;
        IGameService registeredService = null;
        System.Type serviceType = typeof(T);

        if (services.TryGetValue(serviceType, out registeredService))
        {
            Logger.ErrorCh("GameServices", ErrorCode.GAME_SERVICE_GENERAL_ERROR, "There is already a game service registered for the type '" + serviceType + "'.");
        }
        else
        {
            // A service registered after InitializeServices is initialised and post-initialised at
            // once, so late registrations end up in the same state.
            services.Add(serviceType, (IGameService)service);

            if (initialized)
            {
                InitializeService((IGameService)service);
                PostInitializeService((IGameService)service);
            }

            success = true;
        }

        return success;
    }

    /// <summary>
    /// Retrieves the registered game service of the passed type.
    /// </summary>
    /// <typeparam name="T">The type of the game service that should be returned. This must be a subtype of IGameService!</typeparam>
    /// <returns>The registered game service or null if there is no registered service for the passed type. The restult is then also logged as an error!</returns>
    public static T GetService<T>() where T : IGameService
    {
        IGameService service = null;
        System.Type serviceType = typeof(T);

        if (!services.TryGetValue(serviceType, out service))
        {
            Logger.ErrorCh("GameServices", ErrorCode.GAME_SERVICE_GENERAL_ERROR, "There was no registered game service for the type '" + serviceType + "'.");
        }

        // A missing service gives null for reference types after the error is logged. Callers must
        // handle null.
        return (T)service;
    }

    /// <summary>
    /// Initializes all registered game services.
    /// </summary>
    public static void InitializeServices()
    {
        foreach (IGameService service in services.Values)
        {
            InitializeService(service);
        }

        // All Initialize calls finish before any PostInitialize runs, so PostInitialize can rely
        // on every other registered service being initialised. The flag is set between the two
        // passes.
        initialized = true;

        foreach (IGameService service in services.Values)
        {
            PostInitializeService(service);
        }
    }

    /// <summary>
    /// Initializes the passed game service.
    /// </summary>
    /// <param name="service">The game service that should be initialized.</param>
    private static void InitializeService(IGameService service)
    {
        DebugUtils.StopWatch("Init game service " + service.ToString(), delegate
        {
            service.Initialize();
        });
    }

    /// <summary>
    /// Post-initializes the passed game service.
    /// </summary>
    /// <param name="service">The game service that should be post-initialized.</param>
    private static void PostInitializeService(IGameService service)
    {
        DebugUtils.StopWatch("Post-init game service " + service.ToString(), delegate
        {
            service.PostInitialize();
        });
    }
}
