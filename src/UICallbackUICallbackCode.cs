namespace WcfServiceLibrary.ContractTypes
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "UICallback.UICallbackCode", Namespace = "http://schemas.datacontract.org/2004/07/CloudLib.DB.Models")]
    [System.Xml.Serialization.XmlRootAttribute("UICallback.UICallbackCode", Namespace = "http://schemas.datacontract.org/2004/07/CloudLib.DB.Models", IsNullable = true)]
    public enum UICallbackUICallbackCode
    {

        MoveFromSharedFolder,
    }
}
