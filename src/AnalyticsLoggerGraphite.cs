/*
 * Turns each analytics event into one plaintext metric line (name, quantity and a seconds
 * timestamp) and sends it by UDP to a fixed host and port without waiting; the session and flush
 * hooks are empty, so each event goes out alone as it is logged.
 */
using UnityEngine;
using System.Net.Sockets;
using System.Text;
using System.Collections.Generic;
using System;

public class AnalyticsLoggerGraphite : AnalyticsLogger
{
	UdpClient sock;
	byte[] sendData;
	
	public AnalyticsLoggerGraphite()
	{
		this.sendData = new byte[99999];
		this.sock = new UdpClient();
	}
	
	public int port = 2003;
	public string ServerIPAddress = "metrics.analytics.example";
	
	public void LogEvent(string name, Dictionary<string, object> parameters)
	{
		string KeyString = "ClientAnalytics.";
		int quantity = 1;
		
		if (parameters.ContainsKey("Quantity")) {
			quantity = int.Parse(parameters["Quantity"].ToString());
		}
		
		KeyString += name + " " + quantity + " " + DateUtils.DateTimeToUnixMSTimestampSeconds(DateTime.Now) + "\n";
		this.sendData = Encoding.ASCII.GetBytes(KeyString);
		
		try {	
			// With no callback given, only errors raised while starting the send reach the catch
			// below.
			this.sock.BeginSend(this.sendData, this.sendData.Length, ServerIPAddress, port, null, null);
		} catch (Exception) {
			Logger.WarnCh("Analytics", "Failed to send analytics event " + KeyString);
		}
	}
	
	public void StartSession() {}
	
	public void OnLoggedIn() {}
	
	public void EndSession() {}
	
	public void SendEvents() {}
}
