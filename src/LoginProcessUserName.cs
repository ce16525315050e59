/*
 * Logs in by username against a given host, asking the server to create the account when it does
 * not exist. Login resets session and connection, starts asset loading and sends the command. On
 * success it stores the clide and authentication ticket, writes host and SSL into the environment
 * config, and continues the base flow through OnLoggedIn.
 */
using System.Runtime.CompilerServices;
using com.torvinex.panda.proto;
using UnityEngine;

public class LoginProcessUserName : LoginProcessBase
{
	private string deviceToken;

	public LoginProcessUserName(string host)
	{
		base.host = host;
	}

	public LoginProcessUserName(string host, bool useSsl)
	{
		base.host = host;
		base.useSsl = useSsl;
	}

	public void Login(string username)
	{
		Logger.DebugCh("comms", "Login With username " + username);
		// An empty host only shows a dialog; the login still continues.
		if (string.IsNullOrEmpty(host))
		{
			BasicDialog.Show("Username login requires host path.");
		}
		GameManager.instance.CloseConnection();
		AnalyticsTimer.Start("Perf.LoadProfile");
		SetLoadingMessage(Lang.GetString("LoggingIn"));
		LoadingPanel.ShowRandomTip();
		AddLoadingProgress(0.1f);
		OnStartLogin();
		ResetConnection();
		StartLoadAssets();
		// Sends the stored cinta and the device model, name and operating system along with the
		// username.
		UsernameLoginCommand usernameLoginCommand = new UsernameLoginCommand(username, UniqueDevice.GetCinta(), createIfNotExist: true, SystemInfo.deviceModel, SystemInfo.deviceName, SystemInfo.operatingSystem);
		usernameLoginCommand.onError = onFailure;
		usernameLoginCommand.onSuccess = onSuccess;
		usernameLoginCommand.execute();
	}

	private void onSuccess(BaseResp baseResponse)
	{
		Logger.DebugCh("Login", "onLoginSuccess");
		RespLogin respLogin = baseResponse.respLogin;
		GameManager.instance.clide = respLogin.clide;
		GameManager.instance.updateAuthenticationToken(respLogin.authenticationTicket);
		// Host and useSsl are also written to envConfig's socket, separately from the socket
		// configuration updated in ResetConnection.
		GameManager.instance.envConfig.socket.host = host;
		if (useSsl.HasValue)
		{
			GameManager.instance.envConfig.socket.useSsl = useSsl.Value;
		}
		OnLoggedIn(respLogin.cinta);
	}
}
