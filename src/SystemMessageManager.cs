using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows each distinct message text once until its expiry passes; the text itself is the key.
/// </summary>
public class SystemMessageManager
{
	Dictionary<string, long> receivedMessages = new Dictionary<string, long>();

    public SystemMessageManager()
    {

	}

	public void receiveMessage(string receivedMessage, long expiry){

		if(string.IsNullOrEmpty(receivedMessage)){
			return;
		}
		//Remove all old messages from the dictonary
		Dictionary<string, long> newMessages = new Dictionary<string, long>();
		foreach(KeyValuePair<string, long> message in receivedMessages){
			// Entries whose expiry is at or before now are dropped, so an expired text can be
			// shown again.
			if(message.Value > DateUtils.DateTimeToUnixMSTimestamp(DateTime.UtcNow)){
				//Add it to new messages
				newMessages.Add(message.Key, message.Value);
			}
		}
		receivedMessages = newMessages;

		//Check if the received message alrdy exist
		if(!receivedMessages.ContainsKey(receivedMessage)){
			//Add new message to the dictionary and show it
			receivedMessages.Add(receivedMessage, expiry);
            // Logs how far past expiry the message is, in milliseconds; negative means still
            // valid.
            Debug.Log(DateUtils.DateTimeToUnixMSTimestamp(DateTime.UtcNow) - expiry);
			//Show it in client
			AlertToast.AddToRootUI(receivedMessage);
		}
	}
}
