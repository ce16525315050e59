/*
 * A login command keyed by username. Both constructors pass their arguments through to
 * LoginCommand unchanged, and GetLoginType reports USERNAME.
 */
using com.torvinex.panda.proto;

public class UsernameLoginCommand : LoginCommand
{
    public UsernameLoginCommand (string username, string newDeviceId, string model, string name, string os) : base (username, newDeviceId, model, name, os)
    {
    }

    /// <summary>
    /// This overload also forwards createIfNotExist to the base constructor.
    /// </summary>
    public UsernameLoginCommand (string username, string newDeviceId, bool createIfNotExist, string model, string name, string os) : base (username, newDeviceId, createIfNotExist, model, name, os)
    {
    }

    protected override LookupKeyType GetLoginType()
    {
        return LookupKeyType.USERNAME;
    }
}
