/*
 * Routes Unity log messages to the game logger and decides whether the game must restart. Branches
 * are tried in order. Three known prefixes are only logged. Messages with HOTween in the stack
 * trigger a restart unless a feature flag ignores them. Error messages whose stack contains
 * Fabric.EventManager are dropped. Everything else is matched against known failure texts, each
 * with its own code and restart, before a catch-all that derives a code from the full text.
 */
using System;
using UnityEngine;

public class UnityErrorsHandler
{
    public static void Handle(string logString, string stackTrace, LogType type)
    {
        // These three prefixes are reported as non-fatal and never restart the game.
        if (logString.StartsWith("Stale touch detected") || logString.StartsWith("An invalid object handle was used.") || logString.StartsWith("This command failed because System::init or System::setDriver was not called"))
        {
            Logger.Error(ErrorCode.UNITY_ERROR_NON_FATAL, logString);

        }
        else if (!string.IsNullOrEmpty(stackTrace) && stackTrace.Contains("HOTween"))
        {
            Logger.Error(ErrorCode.HOTWEEN_ERROR, logString);
            
            // The error is logged either way; the restart is skipped when there is no game manager
            // or when IgnoreTweenErrors is on.
            if (GameManager.HasInstance() && !GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.IgnoreTweenErrors))
            {
                GameManager.instance.RestartDueToError("Hotween Error", true, ErrorCodeDetails.CreateDetails(ErrorCode.HOTWEEN_ERROR));
            }
        }
        else if (string.IsNullOrEmpty(stackTrace) || !stackTrace.Contains("Fabric.EventManager") || type != LogType.Error)
        {
            // This branch is skipped only when the stack is non-empty, contains
            // Fabric.EventManager and the type is Error; such messages are neither logged nor
            // restart the game. Checks are case-sensitive and run in order, so a text containing
            // both "out of memory" and "compression" is treated as out of memory.
            if (logString.Contains("Inflate Error"))
            {
                Logger.Error(ErrorCode.INFLATE_ERROR, logString);


                ErrorCodeDetails errorDetails = ErrorCodeDetails.CreateDetails(ErrorCode.INFLATE_ERROR);
                // The reinstall flag goes only on the details passed to the restart; the log call
                // above receives just the bare code.
                errorDetails.mayRequireReinstall = true;
                GameManager.instance.RestartDueToError("InflateError", true, errorDetails);
            }
            else if (logString.Contains("out of memory"))
            {
                Logger.Error(ErrorCode.OUT_OF_MEMORY, logString);
                GameManager.instance.RestartDueToError("OOM", true, ErrorCodeDetails.CreateDetails(ErrorCode.OUT_OF_MEMORY));
            }
            else if (logString.Contains("compression"))
            {
                Logger.Error(ErrorCode.COMPRESSION_ERROR, logString);
                ErrorCodeDetails errorDetails = ErrorCodeDetails.CreateDetails(ErrorCode.COMPRESSION_ERROR);
                errorDetails.mayRequireReinstall = true;
                GameManager.instance.RestartDueToError("CompressionError", true, errorDetails);
            }
            else if (logString.Contains("[EGL]"))
            {
                Logger.Error(ErrorCode.EGL_ERROR, logString);
                GameManager.instance.RestartDueToError("EGLError", true, ErrorCodeDetails.CreateDetails(ErrorCode.EGL_ERROR));
            }
            else
            {
                // fullName joins message, type and stack with newlines and serves both as the
                // input for the code and as the logged text.
                string fullName = logString + "\n" + type + "\n" + stackTrace;
                int code = ErrorCodeDetails.GetHashFromError(fullName);
                ErrorCodeDetails details = ErrorCodeDetails.CreateDetails(code);

                Logger.Error(details, fullName);

                // The flag is set after logging but before the restart, so only the restart sees
                // it.
                if (logString.StartsWith("Unknown compression method") || 
                    logString.StartsWith("Inflate Error:") || 
                    logString.Contains("is corrupted! Remove it and launch unity again!"))
                {
                    details.mayRequireReinstall = true;
                }
                // Every message that reaches this branch restarts the game, whatever its LogType.
                GameManager.instance.RestartDueToError("Something Went Wrong: " + logString + "\n" + stackTrace, true, details);
            }
        }
    }
}
