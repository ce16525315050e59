/*
 * Collects audit changes in a list and sends them as one batch command. Callers add changes under
 * queueLock. A batch goes out at once when the list reaches the configured maximum, or from
 * Update, which runs while polling is on once the audit time frame has passed and no reply is
 * pending. waitingForResponse stops Update from sending again until the success or error handler
 * clears it. When nothing is queued for long enough, Update runs an activity command at a jittered
 * interval instead. FlushAndBlockUntilAuditsComplete sends the queue and waits on the manager's
 * monitor for either callback.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

namespace com.torvinex.audits
{
	public class AuditChangeConfiguration
	{
		/// <summary>
		/// Minimum seconds between sends triggered from Update.
		/// </summary>
		public float auditTimeFrameSecs = 2f;
		/// <summary>
		/// Passed to each batch command as its timeout, in milliseconds.
		/// </summary>
		public int auditChangeTimeout = 20000; // 20 seconds
		/// <summary>
		/// Base interval for the activity command; updateJitter widens or narrows it by up to that
		/// many seconds either way.
		/// </summary>
		public float updateActivityFrameSeconds = 5f;
		public float updateJitter = 2f;
	}

	public class AuditChangeManager 
	{
		public delegate string OnContentVersionType();
		public RpcCommand.onErrorDelegate OnAuditError;

		private AuditChangeConfiguration _config;

		private List<BaseAuditChange> _cachedAuditChanges = new List<BaseAuditChange>();

		private object queueLock = new object(); 

		private com.torvinex.network.NotificationsManager _notificationsManager;

		/// <summary>
		/// Starts at 0 and goes up by one for each batch sent.
		/// </summary>
		private int _auditBatchId;
		
		public OnContentVersionType onContentVersion;
		
		public AuditChangeManager( com.torvinex.network.RequestManager requestManager, AuditChangeConfiguration config, com.torvinex.network.NotificationsManager notificationsManager )
		{
			_config = config;
			_notificationsManager = notificationsManager;
		}

		public AuditChangeConfiguration Config { get { return _config; } }

		private float secondsSinceLastSend;
		private bool startPolling;
		private bool waitingForResponse;
		/// <summary>
		/// Starts at 0, so the first activity command is due after 5 s; each time one is issued a
		/// new offset is drawn from [-2, 2], so an offset of -1.5 makes the next one due at 3.5 s.
		/// </summary>
		private float updateJitter;

		public void StartPolling()
		{
			startPolling = true;
		}

		public void StopPolling()
		{
			startPolling = false;
		}

		public void Update ()
		{
			secondsSinceLastSend += Time.deltaTime;

			// The counter resets only after a send made here, not after a send triggered by
			// addAuditChange.
			if (startPolling && (secondsSinceLastSend >= _config.auditTimeFrameSecs) && !waitingForResponse) {
				bool sentAudits = SendCachedAuditChanges();
				if (sentAudits) {
					secondsSinceLastSend = 0;
					Notifications.Update();
				} else if (secondsSinceLastSend >= (_config.updateActivityFrameSeconds + updateJitter)) {
					updateJitter = UnityEngine.Random.Range(-_config.updateJitter, _config.updateJitter);
					QueueUpdateActivityAuditChange();
				}
			}
			
		}

		public void FlushAndBlockUntilAuditsComplete() {
			// The same handler serves as both the success and the error callback, so either
			// outcome wakes the waiting thread.
			if(SendCachedAuditChanges(BlockUntilCallBack, BlockUntilCallBack)) {
				Logger.DebugCh("comms", "waiting for audit changes to complete");

				// wait for server response
				lock (this)
				{
					// Returns on a pulse or after 5000 ms, whichever comes first, so this call
					// blocks for at most about five seconds.
					System.Threading.Monitor.Wait(this, 5000);
				}

				Logger.DebugCh("comms", "Changes sent");
			}
		}

		private void BlockUntilCallBack(BaseResp response) {
			Logger.DebugCh("comms", "Callback complete");

			lock (this) {
				System.Threading.Monitor.PulseAll(this); ;
			}
		}

		/// <summary>
		/// Returns true only when a batch was built and executed; an empty queue sends nothing and
		/// returns false.
		/// </summary>
		public bool SendCachedAuditChanges(RpcCommand.onSuccessDelegate successCallback = null, RpcCommand.onErrorDelegate errorCallback = null) {
			lock (queueLock) {
				if (_cachedAuditChanges.Count > 0) {
					SendAuditChangeBatchCommand command = new SendAuditChangeBatchCommand(_cachedAuditChanges, _auditBatchId++, _config.auditChangeTimeout);

					foreach (BaseAuditChange change in _cachedAuditChanges) {
						// One matching change is enough to invalidate notifications, hence the
						// break.
						if (InvalidatesLocalNotifications(change)) {
							Notifications.Invalidate();
							break;
						}
					}

					// then empty the cached list and send audit changes off to the server
					_cachedAuditChanges.Clear();
					// Plain assignment puts the manager's own handler first, and the caller's
					// callback is chained after it.
					command.onSuccess = OnSendAuditChangeSuccess;
					if(successCallback != null) {
						command.onSuccess += successCallback;
					}
					command.onError = OnSendAuditChangeError;
					if(errorCallback != null) {
						command.onError += errorCallback;
					}
					command.execute();

					// Set after execute; only the success and error handlers clear it again.
					waitingForResponse = true;
					return true;
				}
			}
			return false;
		}

		private void OnSendAuditChangeError(BaseResp response)
		{
			waitingForResponse = false;
			// Server codes are made negative, so 12 becomes -12; negative codes stay as they are,
			// and 0 falls back to the generic audit error.
			int serverErrorCode = (int)response.errorCode; // careful reusing the word ErrorCode ...
			if (serverErrorCode > 0){
				serverErrorCode = serverErrorCode * -1;
			}

			ErrorCodeDetails errorCode;
			if(serverErrorCode != 0) {
				errorCode = ErrorCodeDetails.CreateDetails(serverErrorCode);
			}
			else {
				errorCode = ErrorCodeDetails.CreateDetails(ErrorCode.AUDIT_ERROR);
			}

			Logger.ErrorCh("comms", errorCode, "OnSendAuditChangeError: status: " + response.status + ",  message: "
				+ response.errorMessage + ", errorCode:" + response.errorCode,
				new NamedErrorParameter { name = "serverErrorCode", value = response.errorCode.ToString() }); 

			if (OnAuditError != null){
				OnAuditError(response);
			}
		}

		private void OnSendAuditChangeSuccess(BaseResp response)
		{
			waitingForResponse = false;
			// Notifications that arrive with the batch reply are handed to the notifications
			// manager.
			_notificationsManager.ProcessNotifications(response.notifications);
		}


		private void QueueUpdateActivityAuditChange()
		{
			// We're monitoring that cache is empty before enqueing. 
			if(_cachedAuditChanges.Count == 0){
				// Runs directly rather than joining the batch, and only while no audit changes are
				// waiting.
				UpdateActiveTimeCommand command = new UpdateActiveTimeCommand();
				command.execute();
			}
		}

		public void addAuditChange(BaseAuditChange auditChange)  
		{
			lock (queueLock) {
				_cachedAuditChanges.Add(auditChange);
				
				// Called with queueLock held; Monitor locks are reentrant, so the nested lock in
				// SendCachedAuditChanges succeeds on the same thread.
				ConsiderFlushingAudits();
			}
		}
		
		void ConsiderFlushingAudits ()
		{
			// first determine if we want to fire immediately or wait for the audit frame
			int maxCount = GameManager.instance.gameConfig.globalSettings.maxAuditCount;
			// A maximum of 0 turns off the immediate flush. With a maximum of 10, the tenth add
			// sends the batch straight away.
			if ((maxCount != 0) &&
			    (_cachedAuditChanges.Count >= maxCount))
			{
				SendCachedAuditChanges();
			}
		}

		/// <summary>
		/// Change types that alter resources, upgrades, contests, purchases or homeland entry; any
		/// of these in a batch causes Notifications.Invalidate before sending.
		/// </summary>
		private bool InvalidatesLocalNotifications(BaseAuditChange auditChange) {
			AuditChangeType changeType = auditChange.type;
			return changeType == AuditChangeType.SPENT_RESOURCE ||
				changeType == AuditChangeType.SPENT_STREAM_GAS ||
				changeType == AuditChangeType.START_PLATFORM_UPGRADE ||
				changeType == AuditChangeType.CANCEL_PLATFORM_UPGRADE ||
				changeType == AuditChangeType.STARTED_CONTEST ||
				changeType == AuditChangeType.RESOURCE_TANK_COLLECTED ||
				changeType == AuditChangeType.CONTEST_REWARD ||
				changeType == AuditChangeType.EXTRACT_CONTEST_RESOURCE ||
				changeType == AuditChangeType.PURCHASED_IAP_ITEM ||
				changeType == AuditChangeType.PURCHASED_GOOGLE_IAP_ITEM ||
				changeType == AuditChangeType.PURCHASED_AMAZON_IAP_ITEM || // Also covers IOS IAP
                changeType == AuditChangeType.ENTER_HOMELAND;
		}
	}
}
