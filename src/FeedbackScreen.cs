/*
 * Lets the player pick one feedback reason, confirm it, and send a report. Start binds each
 * checkbox to a reason key, and OnCheckboxChanged keeps exactly one box checked, with its position
 * stored in selectedIndex. GetReplacements, OnConfirm and SendReport all read that index. Sending
 * writes a log entry through whichever LogstashLogger type is registered, then opens a mailto URL.
 * Its subject comes from the profile and locale, and its body footer from device, version, time
 * and logged error-code details. The static SendReport and SendLogstashReport need no panel
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class FeedbackScreen : GameUiPanel
{
    /// <summary>
    /// Order matters: a checkbox at position i in reasonList shows reasons[i], and SendReport logs
    /// indexes 0 to 2 but only mails index 3.
    /// </summary>
    private static readonly string[] reasons = new string[]
    {
        "comment_feedback",
        "payment_feedback",
        "connection_feedback",
        "other_feedback"
    };

    private const string PAYMENT = "payment_feedback";
    private const string CONN = "connection_feedback";
    private const string OTHER = "other_feedback";
    private const string COMMENT = "comment_feedback";


    public UILabel infoText;
    public List<CheckboxSymbol> reasonList;
    public Action onClose;
    public SimpleButtonSymbol reportButton;

    /// <summary>
    /// Kept across disable and enable, so OnEnable can restore the last choice; 0 selects the first
    /// reason.
    /// </summary>
    private int selectedIndex = 0;
    /// <summary>
    /// True while OnCheckboxChanged rewrites the boxes, so any onChange raised by those writes
    /// returns at once instead of recursing.
    /// </summary>
    private bool settingBoxes = false;

    void Update()
    {

    }

    // Use this for initialization
    void Start()
    {
        infoText.text = Lang.GetString("FeedbackInfo");

        // other setting things
        for (int i = 0; i < reasonList.Count; i++)
        {
            CheckboxSymbol box = reasonList[i];
            box.onChange += this.OnCheckboxChanged;
            box.gameObject.SetActive(true);

            if (i < reasons.Length)
            {
                box.SetTextKey(reasons[i]);
            }
            else
            {
                box.gameObject.SetActive(false);
            }
        }
    }

    void OnEnable()
    {
        // Needs reasonList assigned and long enough to hold selectedIndex. i is saved first
        // because the first call overwrites selectedIndex with 0. Trace with selectedIndex 2: the
        // first call leaves box 0 checked; the next two calls pass false, which keeps the
        // selection; the last call selects box 2, leaving only box 2 checked and selectedIndex
        // back at 2.
        if (reasonList != null && reasonList.Count > selectedIndex)
        {
            // checkboxes are not proper groups, so toggle them into a consistent state
            int i = selectedIndex;
            this.OnCheckboxChanged(reasonList[0], true);
            this.OnCheckboxChanged(reasonList[i], false);
            this.OnCheckboxChanged(reasonList[0], false);
            this.OnCheckboxChanged(reasonList[i], true);
        }
    }

    /// <summary>
    /// A true event moves selectedIndex to the sender's position; a false event, such as the user
    /// unchecking, leaves it alone, so the loop re-checks the selected box and the group never ends
    /// with none checked. A box not in reasonList changes nothing.
    /// </summary>
    void OnCheckboxChanged(CheckboxSymbol box, bool set)
    {
        if (settingBoxes == false)
        {
            settingBoxes = true;

            // First find the index that was set, and say it was selected
            if (set)
            {
                for (int i = 0; i < reasonList.Count; i++)
                {
                    CheckboxSymbol c = reasonList[i];
                    if (c == box)
                    {
                        selectedIndex = i;
                    }
                }
            }

            // Now make sure we have exactly one set from that
            for (int i = 0; i < reasonList.Count; i++)
            {
                CheckboxSymbol c = reasonList[i];
                if (i == selectedIndex)
                {
                    // yeah it was, so set it the way it should be
                    c.checkbox.isChecked = true;
                }
                else
                {
                    // ok now clear it if need be
                    c.checkbox.isChecked = false;
                }
            }

            settingBoxes = false;
        }
    }

    public void ReportClicked()
    {
        // All three strings get the chosen reason's localized name as the "reason" replacement,
        // and the dialog's answer goes to OnConfirm.
        Dictionary<string, string> replacements = GetReplacements();

        String ok = Lang.GetString("FeedbackConfirmOk", replacements);
        String text = Lang.GetString("FeedbackConfirmText", replacements);
        String cancel = Lang.GetString("FeedbackConfirmCancel", replacements);

        BasicDialog.Show(text, ok, cancel, OnConfirm);
    }

    /// <summary>
    /// Yields an empty dictionary when selectedIndex has no entry in reasons, so the texts are
    /// built without a reason name.
    /// </summary>
    private Dictionary<string, string> GetReplacements()
    {
        Dictionary<string, string> replacements = new Dictionary<string, string>();
        if (selectedIndex < reasons.Length)
        {
            replacements["reason"] = Lang.GetString(reasons[selectedIndex]);
        }

        return replacements;
    }

    /// <summary>
    /// Only the OK answer sends; cancelling leaves the panel open for another choice.
    /// </summary>
    void OnConfirm(bool clickedok)
    {
        if (clickedok)
        {
            SendReport(selectedIndex);

            // Also show a message that we sent the report
            Dictionary<string, string> replacements = GetReplacements();

            string ok = Lang.GetString("FeedbackCompleteButton", replacements);
            string text = Lang.GetString("FeedbackCompleteText", replacements);

            // The completion dialog has no callback; the panel closes straight after showing it.
            BasicDialog.Show(text, ok, null);

            // Finally close ourselves
            Close();
        }
    }

    /// <summary>
    /// Unity's Destroy takes effect after the current frame, so onClose still runs while this
    /// object exists.
    /// </summary>
    public void Close()
    {
        Destroy(gameObject);

        if (onClose != null)
        {
            onClose();
        }
    }



    /// <summary>
    /// Returns null if the spawned prefab has no FeedbackScreen component.
    /// </summary>
    public static FeedbackScreen Show()
    {
        string panelPrefab = "UI/FeedbackScreen";
        GameObject p = RootUI.AddPanelToTopOfRoot(panelPrefab).gameObject;

        FeedbackScreen feedback = p.GetComponent<FeedbackScreen>();
        return feedback;
    }

    /// <summary>
    /// Sends the same log entry as SendReport, but without the reason gate and without the e-mail.
    /// Here the enabled flag is checked after the logger lookup.
    /// </summary>
    public static void SendLogstashReport()
    {
        //Send to logstash
        com.torvinex.logging.Loggable logger = GetLogstashLogger();
        // The "s" format gives a sortable yyyy-MM-ddTHH:mm:ss stamp, and the clide, when present,
        // is appended after an underscore.
        string timeStamp = DateTime.Now.ToString("s");

        if (GameManager.instance.profile != null)
        {
            timeStamp += "_" + GameManager.instance.profile.clide;
        }


       // The attachment text is built even when no log is sent.
       string message = JiraConnectHandler.CreateJiraAttachment();

        if (logger != null && GameManager.instance.gameConfig.globalSettings.logstashEnabled == 1)
        {
            // LogstashLoggerNew takes a title, an option map and the message, while LogstashLogger
            // takes one LogstashLog built from the CS_REPORT error details.
            if (logger is LogstashLoggerNew)
            {
                LogstashLoggerNew newLog = logger as LogstashLoggerNew;
                Dictionary<string, string> options = new Dictionary<string, string>();

                options["errorCode"] = "123";
                options["errorCodeName"] = ErrorCode.CS_REPORT.ToString();
                options["channel"] = ErrorCode.CS_REPORT.ToString();
                options["severity"] = ErrorCode.CS_REPORT.ToString();

                // Send NEW
                newLog.ReportLog("CS Report: " + timeStamp, options, message);
            }
            else if (logger is LogstashLogger)
            {
                LogstashLogger oldLog = logger as LogstashLogger;

                //Send OLD
                string log = message;
                LogstashLog csLog = new LogstashLog("ErrorReport", "CS Report: " + timeStamp, "log", ErrorCodeDetails.CreateDetails(ErrorCode.CS_REPORT),
                                                    timeStamp, log);
                oldLog.ReportLog(csLog);

            }
        }
    }

    /// <summary>
    /// selection must be a valid index into reasons (0 to 3), because it is used to look up the
    /// subject key; the default 2 picks the third reason.
    /// </summary>
    public static void SendReport(int selection = 2)
    {
        //Send to logstash (unless we don't have it started then dont need to send to us)
        com.torvinex.logging.Loggable logger = null;

        // Only the first three reasons are logged, and only while logstash is on (as in
        // SendLogstashReport). The "other" reason (3) only goes out by e-mail.
        if (selection <= 2 && GameManager.instance.gameConfig.globalSettings.logstashEnabled == 1)
        {
            logger = GetLogstashLogger();
        }

        string timeStamp = DateTime.Now.ToString("s");

        if (GameManager.instance.profile != null)
        {
            timeStamp += "_" + GameManager.instance.profile.clide;
        }


        string message = JiraConnectHandler.CreateJiraAttachment();

        // logger stays null for reason 3 or when logging is disabled, which skips the log but
        // still sends the e-mail.
        if (logger != null)
        {
            if (logger is LogstashLoggerNew)
            {
                LogstashLoggerNew newLog = logger as LogstashLoggerNew;
                Dictionary<string, string> options = new Dictionary<string, string>();

                options["errorCode"] = "123";
                options["errorCodeName"] = ErrorCode.CS_REPORT.ToString();
                options["channel"] = ErrorCode.CS_REPORT.ToString();
                options["severity"] = ErrorCode.CS_REPORT.ToString();

                // Send NEW
                newLog.ReportLog("CS Report: " + timeStamp, options, message);
            }
            else if (logger is LogstashLogger)
            {
                LogstashLogger oldLog = logger as LogstashLogger;

                //Send OLD
                string log = message;
                LogstashLog csLog = new LogstashLog("ErrorReport", "CS Report: " + timeStamp, "log", ErrorCodeDetails.CreateDetails(ErrorCode.CS_REPORT),
                                                    timeStamp, log);
                oldLog.ReportLog(csLog);

            }
        }

        string cs = Lang.GetString("supportEmail");

        // Each reason key has a matching "_subject" string key.
        string subject = Lang.GetString(reasons[selection] + "_subject");

        UserProfile profile = GameManager.instance.profile;

        if (GameManager.instance.profile != null)
        {
            // Example subject: "<reason subject> <username> { <clide> } - <clanName> { <clanId> }
            // < <locale> >  --- <timestamp>"; the clan part appears only when GetClan returns one.
            subject = subject + " " + profile.username + " { " + profile.clide + " }";
            Clan c = profile.GetClan();
            if (c != null)
            {
                subject = subject + " - " + c.clanName + " { " + c.clanId + " }";
            }
        }

        subject = subject + " < " + Lang.GetSelectedLocaleKey() + " > ";

        subject = subject + " --- " + timeStamp;

        // A run of blank lines and a row of asterisks separate the localized header from the
        // footer.
        string body = Lang.GetString("SupportEmailHeader") + " \n\n\n\n\n\n\n\n\n\n\n\n\n**********************************\n\n\n\n\n" + GetFooter(timeStamp);

        bool isDebugUser = GameManager.instance.IsDebugUser();
        // For debug users the recipient is a fixed development address, the recorded attachment is
        // appended to the body, and the subject is prefixed with "<DEV>".
        if (isDebugUser)
        {
            cs = "bugs@studio.example";
            //Send the message we recorded
            body = body + "\n\n\n\n\n" + message;
            subject = "<DEV> " + subject;
        }

        // URLPart returns an empty string for empty text, so an empty subject or body is left out
        // of the query.
        string url = "mailto:" + cs + "?" + URLPart("subject=", subject) + URLPart("&body=", body);

        Application.OpenURL(url);
    }

    private static string URLPart(string prefix, string body)
    {
        if (String.IsNullOrEmpty(body))
        {
            return String.Empty;
        }
        else
        {
            return prefix + WWW.EscapeURL(body).Replace("+", "%20");
        }
    }


    /// <summary>
    /// Two separate passes mean a LogstashLogger is preferred over a LogstashLoggerNew, whatever
    /// their order in Logger.loggers; returns null when neither is registered.
    /// </summary>
    static com.torvinex.logging.Loggable GetLogstashLogger()
    {
        foreach (com.torvinex.logging.Loggable loggable in Logger.loggers)
        {
            if (loggable is LogstashLogger)
            {
                return loggable;
            }
        }

        foreach (com.torvinex.logging.Loggable loggable in Logger.loggers)
        {
            if (loggable is LogstashLoggerNew)
            {
                return loggable;
            }
        }

        return null;
    }

    public void ForumClicked()
    {
        Application.OpenURL(Lang.GetString("forumFeedbackLink"));
    }

    /// <summary>
    /// identifier is the report timestamp. The version and profile sections each sit in a try
    /// block, so an exception there leaves the footer partly filled instead of stopping the report.
    /// The time lines and error codes are added unguarded, and the finished footer is also written
    /// to the Unity log.
    /// </summary>
    private static string GetFooter(string identifier)
    {
        string footer = String.Empty;
        try
        {
            footer += identifier + "\n\n\n";
            footer += "Device Model: " + SystemInfo.deviceModel + "\n";
            footer += "Device OS: " + SystemInfo.operatingSystem + "\n\n";

            VersionInfo cliVersionInfo = LoadVersionConfigCommand.LoadLocalVersionInfo();
            footer += "client: " + cliVersionInfo.version + " @ " + cliVersionInfo.gitCommit + "\n";

            footer += "config: " + GameManager.instance.gameConfig.getVersion() + "\n";
        }
        catch (Exception )
        {
        }

        UserProfile profile = GameManager.instance.profile;
        if (profile != null)
        {
            try
            {
                footer += "clide: " + profile.clide + "\n";
                footer += "username: " + profile.username + "\n";

                Clan alliance = profile.GetClan();
                if (alliance != null)
                {
                    footer += "all: " + alliance.clanName + "   " + alliance.clanId + "\n";
                }
            }
            catch (Exception )
            {

            }
        }
        else
        {
            // fallback to cached clide from player prefs, if we have one
            footer += "Clide: " + PlayerPrefs.GetString(Constants.PREF_CACHED_CLIDE, "NONE");
        }

        footer += "Local time: " + DateTime.Now + "\n";
        footer += "UTC time: " + DateTime.UtcNow + "\n";
        footer += "Server time: " + ServerTime.GetInstance().GetCurrentTime() + "\n";

        footer += "\n\n\n";
        footer += GetErrorCodes();
        Debug.Log(footer);

        return footer;
    }

    /// <summary>
    /// Walks JBLogger's Logs while holding a lock on JBLogger.instance. It keeps the errorCode of
    /// every Error or Fatal entry, in log order and with duplicates, and returns an empty string,
    /// with no heading, when there are none.
    /// </summary>
    private static string GetErrorCodes()
    {
        string errorCodes = string.Empty;
        List<string> errorCodeList = new List<string>();

        lock (JBLogger.instance)
        {
            foreach (ConsoleLog o in JBLogger.instance.Logs)
            {
                if (o.level == ConsoleLevel.Error || o.level == ConsoleLevel.Fatal)
                {
                    errorCodeList.Add(string.Empty + o.errorCode);
                }
            }
        }

        if (errorCodeList.Count > 0)
        {
            errorCodes += "ErrorCodes:\n";
            foreach (string code in errorCodeList)
            {
                errorCodes += code + "\n";
            }
        }

        return errorCodes;
    }

}
