namespace WcfServiceLibrary.InsightAccount
{
    using System.Runtime.Serialization;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountOperationFlags", Namespace="http://quaretix.com/insight/account/2013/07/v1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    public enum AccountOperationFlags {
        
        [System.Runtime.Serialization.EnumMemberAttribute()] 
        NONE = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()] 
        CREATE_IF_NOT_AVAILABLE = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()] 
        CREATE_DORMANT = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()] 
        SUPPRESS_NOTIFICATION = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()] 
        REQUEST_EMAIL_CONFIRMATION = 8,
    }
}
