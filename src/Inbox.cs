/*
 * Tracks clan join requests in two separate ways. populateFromTOs loads full request records and
 * clears both stores. addMembershipRequestID records ids not yet loaded, and TotalNumOfRequests
 * counts only those pending ids.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public class Inbox
{
	private List<MembershipRequest> joinRequests = new List<MembershipRequest> ();
	private HashSet<string>  unloadedMemshipRequestID = new HashSet<string>();

	public Inbox ()
	{
	}

	public void populateFromTOs (List<InboxMembershipRequestTO> pendingJoinRequests)
	{
		joinRequests.Clear();
		unloadedMemshipRequestID.Clear();
		
		foreach (InboxMembershipRequestTO inboxReq in pendingJoinRequests) {
			MembershipRequest req = new MembershipRequest ();
			req.membershipID = inboxReq.membershipID;
			req.username = inboxReq.memberName;
			req.clide = inboxReq.memberClide;
			req.honour = inboxReq.trophies;
			joinRequests.Add (req);
			
		}
		Debug.Log ("loaded requests: " + pendingJoinRequests.Count);
	}

	public List<MembershipRequest> GetJoinRequests ()
	{
		return joinRequests;
	}
	
	public void addMembershipRequestID(string membershipRequestId)
	{
		// An id that matches a loaded request is not recorded. The set also ignores repeats, so
		// adding the same id twice counts it once.
		foreach (MembershipRequest req in joinRequests) 
		{
			//if we already have the data we don't need to add another id
			if(req.membershipID.Equals(membershipRequestId))
			{
				return;
			}
		}
		
		unloadedMemshipRequestID.Add(membershipRequestId);
	}
	
	public void removeProcessedRequestId(string membershipRequestId)
	{
		unloadedMemshipRequestID.Remove(membershipRequestId);
	}
	
	public int TotalNumOfRequests()
	{
		// Loaded requests are not counted here, only ids recorded through addMembershipRequestID
		// and not yet removed.
		return unloadedMemshipRequestID.Count;
	}
}
