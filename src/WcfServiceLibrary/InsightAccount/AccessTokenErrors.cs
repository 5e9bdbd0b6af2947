namespace WcfServiceLibrary.InsightAccount
{
    using System.Runtime.Serialization;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="AccessTokenErrors", Namespace="http://quaretix.com/insight/account/2013/07/v1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum AccessTokenErrors {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNKNOWN = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVALID_REQUEST = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVALID_CLIENT = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVALID_GRANT = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNAUTHORIZED_CLIENT = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACCESS_DENIED = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNSUPPORTED_RESPONSE_TYPE = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNSUPPORTED_GRANT_TYPE = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVALID_SCOPE = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SERVER_ERROR = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TEMPORARILY_UNAVAILABLE = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVALID_RESOURCE_OWNER_PASSWORD_CREDENTIALS = 11,
    }
}
