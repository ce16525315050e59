using System;
using UnityEngine;

/*
 * StartupStep that initializes the GameServiceManager and RegisterServices.
 */
public class InitializeGameServiceStartupStep
{
    public static void InitializeGameSystems()
    {
        try
        {
            // Clears any earlier services before registering, so a repeated run does not leave
            // duplicates.
            GameServiceManager.Destroy();
            GameServiceManager.RegisterService<ViralsGameService>(new ViralsGameService());
            GameServiceManager.RegisterService<TapjoyGameService>(new TapjoyGameService());
            VideoAds();
        }
        catch(Exception e)
        {
            Logger.ErrorCh("GameServices", ErrorCode.GAME_SERVICE_GENERAL_ERROR, "Error initializing the game services. " + e);
        }
        
        // A failure while registering does not stop initialization of the services that did
        // register.
        try
        {
            /*
             * Make sure services are initialized. This activates them.
             */
            GameServiceManager.InitializeServices();
        }
        catch (Exception e)
        {
            /* Catch any errors thrown by game services so that we can continue
             * with the initialization. */
            Logger.ErrorCh("GameServices", ErrorCode.GAME_SERVICE_GENERAL_ERROR, "Error initializing the game services. " + e);
        }
    }

    /// <summary>
    /// The video ad service and gacha start only when the config enables video gacha.
    /// </summary>
    public  static void VideoAds()
    {
        // this may occur on later, depends on experiment of cohort
        if (GameManager.instance.gameConfig.IsVideoGachaEnabled())
        {
            GameServiceManager.RegisterService<VideoAdGameService>(new VideoAdGameService());
            GameManager.instance.videoGacha.Init();
        }
        else 
        {
            Logger.Debug("Skipping fyber gameservice as its feature is disabled.");
        }
        
    }
}
