/*
 * Downloads maintenance settings from a URL and parses the JSON into MaintenanceInfo. Load stores
 * the URL and calls execute, which starts a WWW request and a coroutine that polls it for up to
 * ten seconds. The outcome goes to OnConfigLoaded or OnConfigLoadFailed, and both end by invoking
 * OnResult. OnResult takes no arguments, so handlers read MaintenanceInfo, which is null after any
 * failure.
 */
using UnityEngine;
using System;
using System.Collections;

    /// <summary>
    /// Loads the maintenance information
    /// </summary>
    public class LoadMaintenanceConfig
    {
        public MaintenanceInfo MaintenanceInfo { get; private set; }

        public Action OnResult;
        private string configURL = null;
        private void OnConfigLoaded(string configtext)
        {
            // The try also covers OnResult, so if a handler throws, MaintenanceInfo is reset to
            // null and OnResult runs a second time.
            try
            {
                MaintenanceInfo = JsonWrapper.Deserialize<MaintenanceInfo>(configtext, true);
                if (null != OnResult)
                {
                    OnResult();
                }
            }
            catch (Exception e)
            {
                OnConfigLoadFailed(e.ToString());
            }
        }

        private void OnConfigLoadFailed(string error)
        {
            MaintenanceInfo = null;
            if (null != OnResult)
            {
                OnResult();
            }
        }

        public void Load(string configURL)
        {
            this.configURL = configURL;
            execute();
        }

        public void execute()
        {
            Logger.InfoCh("comms", "Loading maintenance config from:", configURL);

            var www = new WWW(configURL);
            GameManager.instance.GetCoroutineHelper().StartCoroutine(WaitForRequest(www, 10f));
        }

        private IEnumerator WaitForRequest(WWW www, float timeout)
        {
            // The budget shrinks by scaled frame time: at 60 frames a second, ten seconds is about
            // 600 frames, and a lower Time.timeScale stretches it.
            while (!www.isDone && timeout > 0f)
            {
                timeout -= Time.deltaTime;
                yield return null;
            }

            if (!www.isDone)
            {
                OnConfigLoadFailed(string.Empty);
            }
            else if (www.error == null && www.text.Length > 0)
            {
                OnConfigLoaded(www.text);
            }
            else
            {
                OnConfigLoadFailed(www.error);
            }
        }
    }
