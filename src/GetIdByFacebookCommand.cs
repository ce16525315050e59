    /// <summary>
    /// Looks up an id by Facebook id by giving the FacebookId lookup type to the GetIdCommand base.
    /// </summary>
    public class GetIdByFacebookCommand : GetIdCommand
    {       
        public GetIdByFacebookCommand(string facebookId) : base(facebookId)
        {
        }
        
        protected override com.torvinex.panda.proto.LookupKeyType GetLookupType()
        {
            return com.torvinex.panda.proto.LookupKeyType.FacebookId;
        }
    }
