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
    public class GetNotifications
    {
        private string accessTokenField;

        private string clientIdField;

        private string deviceIdField;

        private string deviceProfileIdField;

        private bool getDismissedField;

        private bool getDismissedFieldSpecified;

        private NotificationDestinations destinationFilterField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string AccessToken
        {
            get
            {
                return this.accessTokenField;
            }
            set
            {
                this.accessTokenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ClientId
        {
            get
            {
                return this.clientIdField;
            }
            set
            {
                this.clientIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DeviceId
        {
            get
            {
                return this.deviceIdField;
            }
            set
            {
                this.deviceIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DeviceProfileId
        {
            get
            {
                return this.deviceProfileIdField;
            }
            set
            {
                this.deviceProfileIdField = value;
            }
        }

        /// <remarks/>
        public bool GetDismissed
        {
            get
            {
                return this.getDismissedField;
            }
            set
            {
                this.getDismissedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GetDismissedSpecified
        {
            get
            {
                return this.getDismissedFieldSpecified;
            }
            set
            {
                this.getDismissedFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public NotificationDestinations DestinationFilter
        {
            get
            {
                return this.destinationFilterField;
            }
            set
            {
                this.destinationFilterField = value;
            }
        }
    }
}
