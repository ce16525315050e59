/*
 * Provides a login that needs no user interaction and is always enabled, keyed by a cinta value.
 * The value comes from the constructor or, failing that, from UniqueDevice, and is copied into the
 * all-in-one login request.
 */
using com.torvinex.panda.proto;

public class CintaLoginStrategy : LoginStrategy
{
    private string cinta = null;

    public CintaLoginStrategy()
    {

    }

    public CintaLoginStrategy(string cinta)
    {
        this.cinta = cinta;
    }

    public override bool hasInteractiveLogin()
    {
        return false;
    }

    public override bool isEnabled()
    {
        return true;
    }

    public override LookupKeyType getLookupKeyType()
    {
        return LookupKeyType.LKT_CINTA;
    }

    public override string getLoggedInName()
    {
        return null;
    }

    public override string getLoggedInKey()
    {
        // A null or empty constructor value falls back to the device value, which is read again on
        // every call.
        return string.IsNullOrEmpty(cinta) ? UniqueDevice.GetCinta() : cinta;
    }

    public override void addToLoginRequest(ReqAllInOneLogin loginReq)
    {
        loginReq.cinta = getLoggedInKey();
    }
}
