namespace WcfServiceLibrary.ContractTypes
{
    using System.Xml.Serialization;
    using WcfServiceLibrary.InsightAccount;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://quaretix.com/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://quaretix.com/account/2013/07/v1", IsNullable = false)]
    public class RegisterProduct
    {

        private ulong? zAIDField;

        private bool zAIDFieldSpecified;

        private string zAEmailField;

        private string zAPasswordField;

        private string languageField;

        private ProductRegistrationDetails registrationDetailsField;

        private AccountOperationFlags flagsField;

        private bool flagsFieldSpecified;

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
        public ProductRegistrationDetails RegistrationDetails
        {
            get
            {
                return this.registrationDetailsField;
            }
            set
            {
                this.registrationDetailsField = value;
            }
        }

        /// <remarks/>
        public AccountOperationFlags Flags
        {
            get
            {
                return this.flagsField;
            }
            set
            {
                this.flagsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlagsSpecified
        {
            get
            {
                return this.flagsFieldSpecified;
            }
            set
            {
                this.flagsFieldSpecified = value;
            }
        }
    }
}
