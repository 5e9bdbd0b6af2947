namespace WcfServiceLibrary.ContractTypes
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/System.Drawing")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://schemas.datacontract.org/2004/07/System.Drawing", IsNullable = true)]
    public enum RotateFlipType
    {
        RotateNoneFlipNone,

        Rotate90FlipNone,

        Rotate180FlipNone,

        Rotate270FlipNone,

        RotateNoneFlipX,

        Rotate90FlipX,

        Rotate180FlipX,

        Rotate270FlipX,

        RotateNoneFlipY,

        Rotate90FlipY,

        Rotate180FlipY,

        Rotate270FlipY,

        RotateNoneFlipXY,

        Rotate90FlipXY,

        Rotate180FlipXY,

        Rotate270FlipXY,
    }
}
