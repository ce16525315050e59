/*
 * Base for login providers: by default a strategy counts as logged in when it has a key, silent
 * login reports that state at once without prompting, prompted login reuses silent login, and
 * logout only invokes done. Subclasses supply the key, name, lookup type and request fields.
 */
using System;
using com.torvinex.panda.proto;
using UnityEngine;

public abstract class LoginStrategy
{
	public virtual bool isLoggedIn() {
		return (getLoggedInKey() != null);
	}

	public abstract bool isEnabled ();
	public virtual void OnAdded() {
	}
	public virtual void StartSilentLogin(Action success, Action fail) {
		Logger.DebugCh(LogChannels.Login, GetType().Name + ".StartSilentLogin");
		if (isLoggedIn ()) {
			success.Invoke ();
		} else {
			fail.Invoke ();
		}
	}
	public virtual void StartPromptedLogin(Action success, Action fail) {
		StartSilentLogin(success, fail);
	}

	public abstract bool hasInteractiveLogin();
	public abstract LookupKeyType getLookupKeyType ();
	public abstract string getLoggedInName ();
	public abstract string getLoggedInKey ();

	public abstract void addToLoginRequest(ReqAllInOneLogin loginReq);
	public virtual void Logout (Action done) {
		done.Invoke();
	}
}
