/*
 * Base class for login commands. It stores the lookup key and device details, and buildReq wraps
 * them into a LOGIN BaseReq for the user service. Subclasses choose the lookup type and may supply
 * a name. In mocked mode it reports a fixed offline login as success.
 */
using com.torvinex.panda.proto;
using System;

public abstract class LoginCommand : UserServiceRpcCommand {
  private string key;
  private string cinta;
  public string code;

  string deviceModel;
  string deviceName;
  string os;

  protected abstract LookupKeyType GetLoginType();
  /// <summary>
  /// Defaults to true; only the second constructor can set it to false.
  /// </summary>
  private  bool createIfNotExist = true;

  public LoginCommand(string key, string newDeviceId, string deviceModel, string deviceName, string os) {
	this.key = key;
	this.cinta = newDeviceId;
    this.os = os;
    this.deviceName = deviceName;
    this.deviceModel = deviceModel;
  }

  public LoginCommand(string key, string newDeviceId, bool createIfNotExist, string deviceModel, string deviceName, string os) {
    this.key = key;
    this.createIfNotExist = createIfNotExist;
    this.cinta = newDeviceId;
    this.os = os;
    this.deviceName = deviceName;
    this.deviceModel = deviceModel;
  }
  

  public override BaseReq buildReq() {
	var reqLoginObj = new ReqLogin();
	reqLoginObj.createIfNotExist = createIfNotExist;

	reqLoginObj.key = key;

	// code is a public field, so callers set it after construction and before buildReq; a null
	// code leaves the request's code unset.
	if (this.code != null) {
	  reqLoginObj.code = this.code;
	}
	// A null or empty cinta is left out of the request.
	if (!String.IsNullOrEmpty(cinta)) {
	  reqLoginObj.cinta = this.cinta;
	}

    reqLoginObj.type = GetLoginType();
    reqLoginObj.deviceModel = deviceModel;
    reqLoginObj.deviceName = deviceName;
    reqLoginObj.os = os;

    // Only subclasses that override Name() add a name, because the base version returns null.
    if (Name() != null) {
      reqLoginObj.name = Name();
    }


    return 
          new com.torvinex.panda.proto.BaseReq {
            type = ReqRepType.LOGIN,
            reqLogin = reqLoginObj
          };
  }

  protected override void HandleMocked() {
	var body = new BaseResp();
	body.respLogin = new RespLogin {
	  authenticationTicket = "",
	  clide = "offlineuserclide"
	};

	this.response = new BaseResp();
	this.response.status = ReqRepStatus.OK_200;
	this.response.respLogin = body.respLogin;

	onSuccess.Invoke(body);
  }

  virtual protected string Name() {
    return null;
  }

  public override String getToService() {
	return "userservice";
  }
}
