using System;
using System.Collections.Generic;
using System.Net;
using com.torvinex.panda.proto;
using com.torvinex.network.proto;
using com.torvinex.network;
using ProtoBuf.Meta;
using UnityEngine;

namespace com.torvinex.network
{
    public class RequestManager : AuthenticationManager, INetworkLoggable
    {
        private Externalizer externalizer;

        public INetwork _connection;

        public bool debugAllFeaturesUnavailable = false;
        private int shard;
        List<Features> unavailableFeatures;
        
        private string appVersion;
        private bool hasFatalError = false;

        private string _authenticationToken;

        private bool connStatsEnabled;

        private int statsLogInterval;
        private DateTime lastStatsLogTime;

        public RequestManager(SocketConfiguration config, string appVersion)
        {
            if (appVersion == null)
            {
                appVersion = GameManager.instance.versionInfo.version;
            }
            this.appVersion = appVersion;

            ServerCommand.COMMAND_TIMEOUT = config.commandTimeout;

            bool useUnthreadedNetwork = false;
#if UNITY_EDITOR || USE_OLD_NETWORK
            useUnthreadedNetwork = true;
#endif
            if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.UseThreadedNetworking))
            {
                useUnthreadedNetwork = false;
            }
            Logger.LogCh("comms", "RequestManager config: " + config.host + ":" + (config.useSsl ? config.sslport : config.port) + " ssl:" + config.useSsl + " useUnthreadedNetwork:" + useUnthreadedNetwork);

            if (config.externalizerType == 1)
            {
                externalizer = new JsonExternalizer();
            }
            else
            {
                externalizer = new ProtobufExternalizer(new PersistenceSerializer());
            }

            if (useUnthreadedNetwork)
            {
                GameManager.instance.LastNetworkType = GameManager.NetworkType.ThreadedSync;
                NetworkConfiguration condensedConfig = new NetworkConfiguration();
                config.CopyTo(condensedConfig);
                condensedConfig.logger = this;
                var sanet = SANetwork.Create(condensedConfig);

                //init stats
                lastStatsLogTime = DateTime.UtcNow;

                _connection = sanet;
            }
            else
            {
                GameManager.instance.LastNetworkType = GameManager.NetworkType.Old;
                _connection = new OldNetworkConnection(config);
            }

            GameManager.instance.LastIpAddress = GetIpAddress();
            _connection.OnFatalError = this.OnConnectionFatalError;
            _connection.OnSend = this.OnConnectionSend;
            connStatsEnabled = config.connStatsEnabled;
            statsLogInterval = config.statsLogInterval;
            
        }


        public string GetIpAddress()
        {
            string ipAddress = string.Empty;
            try
            {
                IPHostEntry IPHost = Dns.GetHostEntry(Dns.GetHostName());
                if (IPHost != null)
                {
                    foreach (IPAddress ip in IPHost.AddressList)
                    {
                        if (ip.AddressFamily.ToString() == "InterNetwork")
                        {
                            ipAddress = ip.ToString();
                        }
                    }
                }

            }
            catch (Exception e)
            {
                Logger.Warn("Couldn't get ip address. " + e.ToString());
            }

            return ipAddress;
        }

        public void LogNetwork(string message)
        {
            Logger.LogCh("comms", message);
        }

        public void LogNetworkError(string message)
        {
            Logger.ErrorCh("comms", ErrorCode.SOCKET_CONNECTION_ERROR, message);
        }

        private void OnConnectionSend(byte[] payload)
        {
            if( payload != null && payload.Length > 72000 )
            {
                Logger.ErrorCh("comms", ErrorCode.LARGE_PAYLOAD, "Attempting to send a payload " + ((byte[])payload).Length + " bytes in size");
            }
            if (connStatsEnabled && _connection is SANetwork)
            {
                TimeSpan timeSpan = DateTime.UtcNow - lastStatsLogTime;
                long upTimeAtSecondsPrecision = (long)timeSpan.TotalSeconds;
                if (upTimeAtSecondsPrecision > statsLogInterval)
                {
                    lastStatsLogTime = DateTime.UtcNow; //refresh last log time
                }
            }
        }

        private void OnConnectionFatalError(NetworkErrorType error)
        {
            hasFatalError = true;
        }

        public void reconnect()
        {
            Logger.DebugCh("comms", "reconnect");
            hasFatalError = false;
            _connection.Connect();
        }

        public INetworkCall send(object payload, ServerCommand messageListener)
        {
            ClientServerMessageHeader header = new ClientServerMessageHeader();
            header.service = messageListener.getToService();
            header.version = this.appVersion;
            header.clide = GameManager.instance.clide;
            header.platform = Platform.Android;
            header.ignoreMaintenance = GameManager.instance.IsDebugUser();
            header.shard = this.shard;

            return send(payload, header, messageListener);
        }

        private INetworkCall send(object payload, ClientServerMessageHeader header, INetworkResponseListener messageListener)
        {
            if (messageListener == null)
            {
                Logger.ErrorCh("comms", ErrorCode.SOCKET_SEND_ERROR, header.tokenid + " message must have a listener");
                return null;
            }

            if (_authenticationToken != null)
            {
                header.authentication = _authenticationToken;
            }

            return _connection.Send(header, externalizer.GetBytes(payload), messageListener);
        }

        public void OnRpcBaseResponse(BaseResp response)
        {
            shard = response.shard;

            unavailableFeatures = new List<Features>();
            foreach(string featureName in response.featuresUnderMaintenance)
			{
                try
                {
                    Features feature = (Features)Enum.Parse(typeof(Features), featureName);
                    unavailableFeatures.Add(feature);
                }
                catch (ArgumentException)
                {
                    Logger.ErrorCh("comms", ErrorCode.MISSING_FEATURE, "Unknown feature name " + featureName);
                }
			}
        }

        public bool IsFeatureAvailable(Features feature)
        {
            if (unavailableFeatures == null && !GameManager.instance.mockedComms)
            {
                Logger.Error(ErrorCode.FEATURE_FLAGS, "Server feature flags are being used by '" + feature + "' before they have been sent from the server. They will always be ENABLED at this point.");
            }

            return debugAllFeaturesUnavailable == false && (unavailableFeatures == null || unavailableFeatures.Contains(feature) == false);
        }

        public void Dispose()
        {
            Logger.DebugCh("comms", "closing request manager");
            _connection.Dispose();
        }

        public void Pause()
        {
            Logger.DebugCh("comms", "pausing request manager");
            _connection.Pause();
        }

        public void Resume()
        {
            Logger.DebugCh("comms", "resuming request manager");
            _connection.Resume();
        }

        public bool hasFatalNetworkError()
        {
           return hasFatalError; 
        }

        public bool RunsOnMainThread()
        {
            return _connection != null && _connection is SANetwork;
        }

        public string getAuthenticationToken()
        {
            return _authenticationToken;
        }

        public void setAuthenticationToken(string token)
        {
            _authenticationToken = token;
        }

        public Externalizer getExternalizer()
        {
            return externalizer;
        }
    }
}
