    /// <summary>
    /// Stores a Google Play user id, device token, deviceCinta value and display name at
    /// construction. When buildReq is called, it packs them into a ReqAttachGooglePlay message
    /// wrapped in a BaseReq for the UserServiceRpcCommand base to use.
    /// </summary>
    public class AttachGooglePlayCommand : UserServiceRpcCommand
    {
        private string googlePlayId;
        private string deviceToken;
        private string deviceCinta;
        private string name;
        
        public AttachGooglePlayCommand(string googlePlayId, string deviceToken, string deviceCinta, string name)
        {
            this.googlePlayId = googlePlayId;
            this.deviceToken = deviceToken;
            this.deviceCinta = deviceCinta;
            this.name = name;
        }
        
        public override com.torvinex.panda.proto.BaseReq buildReq() 
        {
            com.torvinex.panda.proto.ReqAttachGooglePlay req = new com.torvinex.panda.proto.ReqAttachGooglePlay();
            req.googlePlayUserId = this.googlePlayId;
            req.deviceToken = this.deviceToken;
            req.deviceCinta = this.deviceCinta;
            // The constructor's name argument goes out in the fullname field.
            req.fullname = this.name;

            com.torvinex.panda.proto.BaseReq baseReq = new com.torvinex.panda.proto.BaseReq();
            // The type tag and the reqAttachGooglePlay field are set as a pair, because the tag
            // says which payload field of the envelope is filled.
            baseReq.type = com.torvinex.panda.proto.ReqRepType.ReqAttachGooglePlay;
            baseReq.reqAttachGooglePlay = req;
            
            return baseReq;
        }
    }
