/*
 * Builds a REGISTER_FOR_PUSH audit carrying the device's push token and the device type taken from
 * the environment config.
 */
using System;

public class RegisterForPushCommand : AuditChangeCommand
{
    private string deviceToken;

    public RegisterForPushCommand(string deviceToken)
    {
        this.deviceToken = deviceToken;
    }

    public override void executeAndPopulateAuditForRemote(global::com.torvinex.panda.proto.BaseAuditChange baseAuditChange)
    {
        try
        {
            global::com.torvinex.panda.proto.RegisterForPush registerForPush = new global::com.torvinex.panda.proto.RegisterForPush();
            registerForPush.deviceToken = this.deviceToken;
            EnvConfig envConfig = GameManager.instance.envConfig;
            // Enum.Parse is case-sensitive here and throws when envConfig.deviceType names no
            // DeviceType value. The catch then logs a warning and leaves baseAuditChange without a
            // type or payload.
            global::com.torvinex.panda.proto.DeviceType deviceType = (global::com.torvinex.panda.proto.DeviceType)System.Enum.Parse(typeof(global::com.torvinex.panda.proto.DeviceType), envConfig.deviceType);
            registerForPush.deviceType = deviceType;
            baseAuditChange.type = global::com.torvinex.panda.proto.AuditChangeType.REGISTER_FOR_PUSH;
            baseAuditChange.registerForPush = registerForPush;
        }
        catch (Exception e)
        {
            // Only the exception message is logged, not its stack trace.
            Logger.WarnCh("comms",ErrorCode.PUSH_ERROR, "Error registering for Push Notifications: "+e.Message);
        }
    }
}
