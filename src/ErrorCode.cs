namespace WcfServiceLibrary.ContractTypes
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/CloudLib")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://schemas.datacontract.org/2004/07/CloudLib", IsNullable = true)]
    public enum ErrorCode
    {

        None,

        UnknownError,

        NotFound,

        NotAllowed,

        AccountNotFound,

        SizeLimitReached,

        AccessDenied,

        InvalidParams,

        UnauthorizedAccess,

        AlreadyExists,

        InvalidToken,

        Deleted,

        LevelLimitReached,

        InvalidPath,

        FolderIsNotEmpty,

        VersionMismatch,

        AccountCredentialsInvalid,

        Uncomplete,

        MovedToBin,

        ShowBuyButton,

        Cancelled,

        UICallback,

        RequireAuthorization,

        SharingViolation,
    }
}
