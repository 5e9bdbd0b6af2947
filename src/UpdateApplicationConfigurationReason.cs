namespace WcfServiceLibrary.ContractTypes
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://quaretix.com/insight/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://quaretix.com/insight/account/2013/07/v1", IsNullable = true)]
    public enum UpdateApplicationConfigurationReason
    {
        UNDEFINED,

        SYSTEM_STARTUP,

        PROGRAM_STARTUP,

        LICENSE_CHANGE,

        USER_REQUEST,

        LOGIN,
    }
}
