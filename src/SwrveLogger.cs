using System;
using System.Collections.Generic;
using UnityEngine;

public class SwrveLogger : MonoBehaviour, AnalyticsLogger {

    public SwrveLogger() {

    }

    private SwrveComponent swrveComponent;
    private string initilizedClide;
    void Awake() {
        swrveComponent = (SwrveComponent) FindObjectOfType(typeof(SwrveComponent));
        if (swrveComponent == null)
        {
            GameObject swrvePrefab = (GameObject) GameObject.Instantiate(Resources.Load("SwrvePrefab"));
            swrveComponent = swrvePrefab.GetComponent<SwrveComponent>();
            swrveComponent.InitialiseOnStart = false;
            swrveComponent.AutomaticallySendMacAddressMD5 = false;
            Logger.LogCh("Analytics", "Swrve; Awake, waiting for login.");
        }
        DontDestroyOnLoad(swrveComponent.gameObject);
    }
    
    public void LogEvent(string eventName, Dictionary<string, object> parameters) {
        Dictionary<string, string> eventParameters = new Dictionary<string, string>(parameters.Count);
        foreach (KeyValuePair<string, object> entry in parameters) {
            if (entry.Value != null) {
                eventParameters[entry.Key] = entry.Value.ToString();
            }
        }

        if (eventName == "BuildingStarted" || eventName == "UpgradeTroop" ||  eventName == "TrainTroops" ||  eventName == "PayToSkipBuilding" || eventName == "PayToSkipProductionQueue")
        {
            swrveComponent.Purchase((string) parameters["item_id"], (string) parameters["currency"], (int) parameters["cost"], (int) parameters["quantity"]);
        }

        else if (eventName == "ResourceCollect" || eventName == "StealResources")
        {
            if (Convert.ToInt32(parameters["amount"]) != 0) //SWRVE doesn't like currency given amounts of 0
            {
                swrveComponent.CurrencyGiven((string) parameters["currency"], Convert.ToDouble(parameters["amount"]));
            }
        }

        else if (eventName == "Premium.PurchaseComplete")
        {
            swrveComponent.BuyIn((string) parameters["currency"], (int) parameters["amount"], Convert.ToDouble(parameters["local_amount"]), (string) parameters["local_currency"], (string) parameters["payment_provider"]);
        }

        else if (eventName.StartsWith("UserPropChange"))
        {
            swrveComponent.UserUpdate(eventParameters);
        }

        swrveComponent.NamedEvent(eventName, eventParameters);
    }

    private bool HaveLoggedIn()
    {
        return !String.IsNullOrEmpty(initilizedClide);
    }

    public void OnLoggedIn()
    {
        if (!String.IsNullOrEmpty(GameManager.instance.clide) && initilizedClide != GameManager.instance.clide) {
            bool isFirstLogin = initilizedClide == null;
            initilizedClide = GameManager.instance.clide;
            if (isFirstLogin) {
                int version = -1;
                VersionInfo latestVersionInfo = LoadVersionConfigCommand.LoadLocalVersionInfo();
                if (latestVersionInfo != null) {
                    try {
                        version = int.Parse(latestVersionInfo.version);
                    } catch {}

                }
                Swrve.SwrveAppStore appStore = Swrve.SwrveAppStore.AppleAppStore;
#if (UNITY_ANDROID)
                appStore = Swrve.SwrveAppStore.GooglePlay;
#endif
                swrveComponent.AppVersion = version.ToString();
                swrveComponent.Init(GameManager.instance.envConfig.swrveGameId, GameManager.instance.envConfig.swrveKey, initilizedClide, appStore);
                Logger.LogCh("Analytics", "Init Swrve; GameID:" + swrveComponent.GameId + ", userId: " + initilizedClide);
            } else {
                swrveComponent.UserId = initilizedClide;
            }
        }
    }
    
    public void StartSession() {
        Logger.DebugCh("Analytics", "Swrve Starting Session");
        swrveComponent.SessionStart();
    }
    
    public void EndSession() {
        Logger.DebugCh("Analytics", "Swrve Ending Session");
        swrveComponent.SessionEnd();
        SendEvents();
    }
    
    public void SendEvents() {
        if (HaveLoggedIn()) {
            Logger.DebugCh("Analytics", "Sending Swrve Events");
            
            swrveComponent.SendQueuedEvents();
            swrveComponent.FlushToDisk(false);
        }
    }
}
