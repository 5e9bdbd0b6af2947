namespace WcfServiceLibrary.ContractTypes
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://quaretix.com/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://quaretix.com/account/2013/07/v1", IsNullable = false)]
    public class GetAvatar
    {

        private ulong? zAIDField;

        private bool zAIDFieldSpecified;

        private string zAEmailField;

        private string zAPasswordField;

        private string languageField;

        private uint? widthField;

        private bool widthFieldSpecified;

        private uint? heightField;

        private bool heightFieldSpecified;

        private bool getImageDataField;

        private bool getImageDataFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ulong? ZAID
        {
            get
            {
                return this.zAIDField;
            }
            set
            {
                this.zAIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZAIDSpecified
        {
            get
            {
                return this.zAIDFieldSpecified;
            }
            set
            {
                this.zAIDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ZAEmail
        {
            get
            {
                return this.zAEmailField;
            }
            set
            {
                this.zAEmailField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ZAPassword
        {
            get
            {
                return this.zAPasswordField;
            }
            set
            {
                this.zAPasswordField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Language
        {
            get
            {
                return this.languageField;
            }
            set
            {
                this.languageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public uint? Width
        {
            get
            {
                return this.widthField;
            }
            set
            {
                this.widthField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WidthSpecified
        {
            get
            {
                return this.widthFieldSpecified;
            }
            set
            {
                this.widthFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public uint? Height
        {
            get
            {
                return this.heightField;
            }
            set
            {
                this.heightField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HeightSpecified
        {
            get
            {
                return this.heightFieldSpecified;
            }
            set
            {
                this.heightFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool GetImageData
        {
            get
            {
                return this.getImageDataField;
            }
            set
            {
                this.getImageDataField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GetImageDataSpecified
        {
            get
            {
                return this.getImageDataFieldSpecified;
            }
            set
            {
                this.getImageDataFieldSpecified = value;
            }
        }
    }
}
