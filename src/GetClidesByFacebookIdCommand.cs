/*
 * Gathers one or more Facebook IDs, from a string list, profile objects or a single string, and
 * packs them into one batch lookup request for the user service.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class GetClidesByFacebookIdCommand : UserServiceRpcCommand
{
	private List<String> facebookIds = null;

	public GetClidesByFacebookIdCommand ( List<String> facebookIds )
	{
		this.facebookIds = facebookIds;
	}

	public GetClidesByFacebookIdCommand ( List<FacebookProfile> profiles )
	{
		// Only each profile's id is kept; the profile objects themselves are not stored.
		facebookIds = new List<String> ();
		foreach ( var p in profiles )
		{
			facebookIds.Add ( p.id );
		}
	}

	public GetClidesByFacebookIdCommand ( String facebookId )
	{
		facebookIds = new List<String> ();
		facebookIds.Add ( facebookId );
	}

	public override BaseReq buildReq ()
	{
		var reqGetClidesByFacebook = new ReqGetClidesByFacebook ();
		// Appends the collected IDs to the request's own ID collection, in the order they were
		// gathered.
		reqGetClidesByFacebook.facebookIds.AddRange ( facebookIds );

		var req = new BaseReq ();
		req.type = ReqRepType.REQ_GET_CLIDES_BY_FACEBOOK;
		req.reqGetClidesByFacebook = reqGetClidesByFacebook;

		return req;
	}
}
