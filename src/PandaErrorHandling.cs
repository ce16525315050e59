/*
 * Picks which error dialog the player sees after a failed login or another failure, and sends them
 * back to login when it closes. A pending error stored on GameManager takes priority over the
 * current response and is cleared once shown. Two error codes get their own dialogs. Other errors
 * show friendly text, with a bug-report button when the error is major.
 */
using UnityEngine;
using System;
using System.Text;
using com.torvinex.panda.proto;

public class PandaErrorHandling
{
    public static void ShowLoginFailure(BaseResp response)
    {
        EnvConfig env = GameManager.instance.envConfig;
        // A forbidden reply counts as a bad access code only when the environment requires one;
        // the stored code is deleted so the player is asked again.
        if (env.codeRequired && response != null && response.status == ReqRepStatus.FORBIDDEN) {
            Logger.WarnCh("comms", "Login - Bad Access Code. Forbidden");
            PlayerPrefs.DeleteKey("pref.validationCode");
            RootUI.AddGameObjectToRoot("UI/AuthCodeLogin");
        }
        else
        {
            // A stored earlier error is shown in place of the response's error, and then nothing
            // else is shown.
            if (!PandaErrorHandling.CheckAndShowLastError())
            {
                if(response != null)
                {
                    PandaErrorHandling.ShowErrorDialog(ErrorCodeDetails.CreateDetails(response.errorCode));
                }
                else
                {
                    // No response at all is reported as a login RPC error with the
                    // unable-to-connect text.
                    ErrorCodeDetails error = ErrorCodeDetails.CreateDetails(ErrorCode.RPC_ERROR_LOGIN);
                    error.SetOverrideText(Lang.GetString("UnableToConnect"));
                    PandaErrorHandling.ShowErrorDialog(error);
                }
            }
        }
    }

    public static bool CheckLastError()
    {
        return (GameManager.lastErrorCode != null);
    }

    public static bool CheckAndShowLastError()
    {
        ErrorCodeDetails code = GameManager.lastErrorCode;
        if (code != null)
        {
            PandaErrorHandling.ShowErrorDialog(code, GameManager.lastErrorMajor);
            // Cleared after showing so the same error does not appear twice.
            GameManager.instance.ClearLastErrors();
            return true;
        }
        return false;
    }

    public static void ShowErrorDialog(ErrorCodeDetails errorDetails, bool major = false)
    {
        // Missing details count as code 0 and fall through to the generic dialog.
        int errorCode = (errorDetails != null) ? errorDetails.code : 0;
        if (errorCode == (int)ErrorCode.DASHBOARD_DOWN) {
            BasicDialog.Custom1Btn("UI/UnderAttackDialog", errorDetails.GetOverrideText(), null, OnErrorDialogClosed, true, null);
        }
        else if (errorCode == (int)ErrorCode.UPGRADE_REQUIRED) {
            string body = errorDetails.GetOverrideText(Lang.GetString("UpgradeGameBody"));//Default to upgrade game if string is null
            BasicDialog.Custom1Btn("UI/UnderMaintenanceDialog", body, null, OnErrorDialogClosed, true, null);
        }
        else
        {
            string error_text = String.Empty;
            if(errorDetails != null) {
                error_text = errorDetails.GetFriendlyText();            
                Logger.WarnCh("comms", "Show error dialog : " + errorDetails.code + " = " + error_text);
            }

            // Empty friendly text, or missing details, falls back to the generic restart message.
            if(String.IsNullOrEmpty(error_text))
            {
                error_text = Lang.GetString("FriendlyRestart");
                Logger.WarnCh("comms", "Show error dialog with empty error code. isMajor: " + major);
            }
            
            if(major) {
                BasicDialog.Show(error_text, Lang.GetString("BugReport"), Lang.GetString("ReturnToGame"), OnErrorDialogReportClosed, true);
            }
            else {
                BasicDialog.Show(error_text, Lang.GetString("ReturnToGame"), OnErrorDialogClosed, true);
            }
        }

    }
        
    private static void OnErrorDialogReportClosed(bool clickedOk)
    {
        // The report is sent only for the first button; both buttons then go to login.
        if (clickedOk)
        {
            // AT this point, the user has clicked Ok to send a bug report.
            FeedbackScreen.SendReport(2);
        }
        
        GameManager.instance.GotoLogin();
    }

    private static void OnErrorDialogClosed(bool clickedOk)
    {
        // Closing any dialog without a report button returns to login, whichever button was
        // clicked.
        GameManager.instance.GotoLogin();
    }
}
