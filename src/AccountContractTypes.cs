#pragma warning disable 1591

namespace WcfServiceLibrary.ContractTypes {
    using System;
    using System.Drawing;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quaretix.com/insight/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://quaretix.com/insight/account/2013/07/v1", IsNullable=true)]
    public partial class License {
        
        private DateTimeOffset activeFromField;
        
        private DateTimeOffset activeToField;
        
        private bool? assignableLicenseField;
        
        private bool assignableLicenseFieldSpecified;
        
        private uint? daysLeftField;
        
        private bool daysLeftFieldSpecified;
        
        private DateTime? endDateField;
        
        private bool endDateFieldSpecified;
        
        private bool? extendedToWholeHouseholdField;
        
        private bool extendedToWholeHouseholdFieldSpecified;
        
        private bool? hiddenLicenseNumberField;
        
        private bool hiddenLicenseNumberFieldSpecified;
        
        private string installerUrlField;
        
        private int? instanceCountField;
        
        private bool instanceCountFieldSpecified;
        
        private bool? isDaysValidField;
        
        private bool isDaysValidFieldSpecified;
        
        private bool? isEndDateValidField;
        
        private bool isEndDateValidFieldSpecified;
        
        private bool? isTrialField;
        
        private bool isTrialFieldSpecified;
        
        private bool leasableField;
        
        private bool leasableFieldSpecified;
        
        private DateTimeOffset leaseToField;
        
        private int? licenseChecksumField;
        
        private bool licenseChecksumFieldSpecified;
        
        private int? licenseEditionIdField;
        
        private bool licenseEditionIdFieldSpecified;
        
        private string licenseEditionNameField;
        
        private int? licenseIdField;
        
        private bool licenseIdFieldSpecified;
        
        private string licenseNumberField;
        
        private int? licenseProductIdField;
        
        private bool licenseProductIdFieldSpecified;
        
        private string licenseProductNameField;
        
        private LicenseMlConfiguration mLConfigField;
        
        private string ownerNameField;
        
        private DateTimeOffset purchaseDateField;
        
        private bool renewAutomaticallyField;
        
        private bool renewAutomaticallyFieldSpecified;
        
        private bool shareableField;
        
        private bool shareableFieldSpecified;
        
        private uint? startsLeftField;
        
        private bool startsLeftFieldSpecified;
        
        private LicenseSubscriptionState subscriptionStateField;
        
        private bool subscriptionStateFieldSpecified;
        
        private LicenseType typeField;
        
        private bool typeFieldSpecified;
        
        private bool? usingLicenseNumberField;
        
        private bool usingLicenseNumberFieldSpecified;
        
        private uint? validDaysField;
        
        private bool validDaysFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DateTimeOffset ActiveFrom {
            get {
                return this.activeFromField;
            }
            set {
                this.activeFromField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DateTimeOffset ActiveTo {
            get {
                return this.activeToField;
            }
            set {
                this.activeToField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Nullable<bool> AssignableLicense {
            get {
                return this.assignableLicenseField;
            }
            set {
                this.assignableLicenseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AssignableLicenseSpecified {
            get {
                return this.assignableLicenseFieldSpecified;
            }
            set {
                this.assignableLicenseFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Nullable<uint> DaysLeft {
            get {
                return this.daysLeftField;
            }
            set {
                this.daysLeftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DaysLeftSpecified {
            get {
                return this.daysLeftFieldSpecified;
            }
            set {
                this.daysLeftFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Nullable<System.DateTime> EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDateSpecified {
            get {
                return this.endDateFieldSpecified;
            }
            set {
                this.endDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Nullable<bool> ExtendedToWholeHousehold {
            get {
                return this.extendedToWholeHouseholdField;
            }
            set {
                this.extendedToWholeHouseholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExtendedToWholeHouseholdSpecified {
            get {
                return this.extendedToWholeHouseholdFieldSpecified;
            }
            set {
                this.extendedToWholeHouseholdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Nullable<bool> HiddenLicenseNumber {
            get {
                return this.hiddenLicenseNumberField;
            }
            set {
                this.hiddenLicenseNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HiddenLicenseNumberSpecified {
            get {
                return this.hiddenLicenseNumberFieldSpecified;
            }
            set {
                this.hiddenLicenseNumberFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InstallerUrl {
            get {
                return this.installerUrlField;
            }
            set {
                this.installerUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Nullable<int> InstanceCount {
            get {
                return this.instanceCountField;
            }
            set {
                this.instanceCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InstanceCountSpecified {
            get {
                return this.instanceCountFieldSpecified;
            }
            set {
                this.instanceCountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Nullable<bool> IsDaysValid {
            get {
                return this.isDaysValidField;
            }
            set {
                this.isDaysValidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDaysValidSpecified {
            get {
                return this.isDaysValidFieldSpecified;
            }
            set {
                this.isDaysValidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Nullable<bool> IsEndDateValid {
            get {
                return this.isEndDateValidField;
            }
            set {
                this.isEndDateValidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsEndDateValidSpecified {
            get {
                return this.isEndDateValidFieldSpecified;
            }
            set {
                this.isEndDateValidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Nullable<bool> IsTrial {
            get {
                return this.isTrialField;
            }
            set {
                this.isTrialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsTrialSpecified {
            get {
                return this.isTrialFieldSpecified;
            }
            set {
                this.isTrialFieldSpecified = value;
            }
        }
        
        public bool Leasable {
            get {
                return this.leasableField;
            }
            set {
                this.leasableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LeasableSpecified {
            get {
                return this.leasableFieldSpecified;
            }
            set {
                this.leasableFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DateTimeOffset LeaseTo {
            get {
                return this.leaseToField;
            }
            set {
                this.leaseToField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Nullable<int> LicenseChecksum {
            get {
                return this.licenseChecksumField;
            }
            set {
                this.licenseChecksumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LicenseChecksumSpecified {
            get {
                return this.licenseChecksumFieldSpecified;
            }
            set {
                this.licenseChecksumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Nullable<int> LicenseEditionId {
            get {
                return this.licenseEditionIdField;
            }
            set {
                this.licenseEditionIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LicenseEditionIdSpecified {
            get {
                return this.licenseEditionIdFieldSpecified;
            }
            set {
                this.licenseEditionIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LicenseEditionName {
            get {
                return this.licenseEditionNameField;
            }
            set {
                this.licenseEditionNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Nullable<int> LicenseId {
            get {
                return this.licenseIdField;
            }
            set {
                this.licenseIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LicenseIdSpecified {
            get {
                return this.licenseIdFieldSpecified;
            }
            set {
                this.licenseIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LicenseNumber {
            get {
                return this.licenseNumberField;
            }
            set {
                this.licenseNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Nullable<int> LicenseProductId {
            get {
                return this.licenseProductIdField;
            }
            set {
                this.licenseProductIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LicenseProductIdSpecified {
            get {
                return this.licenseProductIdFieldSpecified;
            }
            set {
                this.licenseProductIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LicenseProductName {
            get {
                return this.licenseProductNameField;
            }
            set {
                this.licenseProductNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LicenseMlConfiguration MLConfig {
            get {
                return this.mLConfigField;
            }
            set {
                this.mLConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OwnerName {
            get {
                return this.ownerNameField;
            }
            set {
                this.ownerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DateTimeOffset PurchaseDate {
            get {
                return this.purchaseDateField;
            }
            set {
                this.purchaseDateField = value;
            }
        }
        
        public bool RenewAutomatically {
            get {
                return this.renewAutomaticallyField;
            }
            set {
                this.renewAutomaticallyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RenewAutomaticallySpecified {
            get {
                return this.renewAutomaticallyFieldSpecified;
            }
            set {
                this.renewAutomaticallyFieldSpecified = value;
            }
        }
        
        public bool Shareable {
            get {
                return this.shareableField;
            }
            set {
                this.shareableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShareableSpecified {
            get {
                return this.shareableFieldSpecified;
            }
            set {
                this.shareableFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Nullable<uint> StartsLeft {
            get {
                return this.startsLeftField;
            }
            set {
                this.startsLeftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartsLeftSpecified {
            get {
                return this.startsLeftFieldSpecified;
            }
            set {
                this.startsLeftFieldSpecified = value;
            }
        }
        
        public LicenseSubscriptionState SubscriptionState {
            get {
                return this.subscriptionStateField;
            }
            set {
                this.subscriptionStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubscriptionStateSpecified {
            get {
                return this.subscriptionStateFieldSpecified;
            }
            set {
                this.subscriptionStateFieldSpecified = value;
            }
        }
        
        public LicenseType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Nullable<bool> UsingLicenseNumber {
            get {
                return this.usingLicenseNumberField;
            }
            set {
                this.usingLicenseNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UsingLicenseNumberSpecified {
            get {
                return this.usingLicenseNumberFieldSpecified;
            }
            set {
                this.usingLicenseNumberFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Nullable<uint> ValidDays {
            get {
                return this.validDaysField;
            }
            set {
                this.validDaysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValidDaysSpecified {
            get {
                return this.validDaysFieldSpecified;
            }
            set {
                this.validDaysFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quaretix.com/insight/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://quaretix.com/insight/account/2013/07/v1", IsNullable=true)]
    public partial class LicenseMlConfiguration {
        
        private LicenseMlConfigurationOption embedLicenseNumberField;
        
        private LicenseMlConfigurationOption enableAccountField;
        
        private LicenseMlConfigurationOption enableAutomaticLeasingField;
        
        private LicenseMlConfigurationOption enableAutomaticLogoutField;
        
        private LicenseMlConfigurationOption enableAutomaticUpdateField;
        
        private LicenseMlConfigurationOption enableDLNAField;
        
        private LicenseMlConfigurationOption enableFileAssociationField;
        
        private LicenseMlConfigurationOption enableImportPreviousSettingsField;
        
        private LicenseMlConfigurationOption enableInAppPurchaseField;
        
        private LicenseMlConfigurationOption enableManualUpdateField;
        
        private LicenseMlConfigurationOption enableOnlineNotificationsField;
        
        private LicenseMlConfigurationOption enableOriginalImageBackupField;
        
        private LicenseMlConfigurationOption enableZoneramaField;
        
        private string[] licenseNumbersToEmbedField;
        
        private string[] licenseNumbersToEmbedAutomaticLeasingEnabledField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LicenseMlConfigurationOption EmbedLicenseNumber {
            get {
                return this.embedLicenseNumberField;
            }
            set {
                this.embedLicenseNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LicenseMlConfigurationOption EnableAccount {
            get {
                return this.enableAccountField;
            }
            set {
                this.enableAccountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LicenseMlConfigurationOption EnableAutomaticLeasing {
            get {
                return this.enableAutomaticLeasingField;
            }
            set {
                this.enableAutomaticLeasingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LicenseMlConfigurationOption EnableAutomaticLogout {
            get {
                return this.enableAutomaticLogoutField;
            }
            set {
                this.enableAutomaticLogoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LicenseMlConfigurationOption EnableAutomaticUpdate {
            get {
                return this.enableAutomaticUpdateField;
            }
            set {
                this.enableAutomaticUpdateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LicenseMlConfigurationOption EnableDLNA {
            get {
                return this.enableDLNAField;
            }
            set {
                this.enableDLNAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LicenseMlConfigurationOption EnableFileAssociation {
            get {
                return this.enableFileAssociationField;
            }
            set {
                this.enableFileAssociationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LicenseMlConfigurationOption EnableImportPreviousSettings {
            get {
                return this.enableImportPreviousSettingsField;
            }
            set {
                this.enableImportPreviousSettingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LicenseMlConfigurationOption EnableInAppPurchase {
            get {
                return this.enableInAppPurchaseField;
            }
            set {
                this.enableInAppPurchaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LicenseMlConfigurationOption EnableManualUpdate {
            get {
                return this.enableManualUpdateField;
            }
            set {
                this.enableManualUpdateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LicenseMlConfigurationOption EnableOnlineNotifications {
            get {
                return this.enableOnlineNotificationsField;
            }
            set {
                this.enableOnlineNotificationsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LicenseMlConfigurationOption EnableOriginalImageBackup {
            get {
                return this.enableOriginalImageBackupField;
            }
            set {
                this.enableOriginalImageBackupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LicenseMlConfigurationOption EnableZonerama {
            get {
                return this.enableZoneramaField;
            }
            set {
                this.enableZoneramaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] LicenseNumbersToEmbed {
            get {
                return this.licenseNumbersToEmbedField;
            }
            set {
                this.licenseNumbersToEmbedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] LicenseNumbersToEmbedAutomaticLeasingEnabled {
            get {
                return this.licenseNumbersToEmbedAutomaticLeasingEnabledField;
            }
            set {
                this.licenseNumbersToEmbedAutomaticLeasingEnabledField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quaretix.com/insight/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://quaretix.com/insight/account/2013/07/v1", IsNullable=true)]
    public partial class LicenseMlConfigurationOption {
        
        private object defaultValueField;
        
        private bool enabledField;
        
        private bool enabledFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }
        
        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnabledSpecified {
            get {
                return this.enabledFieldSpecified;
            }
            set {
                this.enabledFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ArrayOfLicenseUsage", Namespace="http://quaretix.com/insight/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute("ArrayOfLicenseUsage", Namespace="http://quaretix.com/insight/account/2013/07/v1", IsNullable=true)]
    public partial class ArrayOfLicenseUsage1 {
        
        private LicenseUsage[] licenseUsageField;
        
        [System.Xml.Serialization.XmlElementAttribute("LicenseUsage", IsNullable=true)]
        public LicenseUsage[] LicenseUsage {
            get {
                return this.licenseUsageField;
            }
            set {
                this.licenseUsageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quaretix.com/insight/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://quaretix.com/insight/account/2013/07/v1", IsNullable=true)]
    public partial class AccountAvatarResponse : AccountResponse {
        
        private AccountAvatar avatarField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AccountAvatar Avatar {
            get {
                return this.avatarField;
            }
            set {
                this.avatarField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quaretix.com/insight/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://quaretix.com/insight/account/2013/07/v1", IsNullable=true)]
    public partial class AccountAvatar {
        
        private DateTimeOffset dateChangedField;
        
        private byte[] imageField;
        
        private string imageUriField;
        
        private Size sizeField;
        
        public DateTimeOffset DateChanged {
            get {
                return this.dateChangedField;
            }
            set {
                this.dateChangedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)]
        public byte[] Image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ImageUri {
            get {
                return this.imageUriField;
            }
            set {
                this.imageUriField = value;
            }
        }
        
        public Size Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quaretix.com/insight/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://quaretix.com/insight/account/2013/07/v1", IsNullable=true)]
    public partial class AccountLicensesResponse : AccountResponse {
        
        private License[] licensesField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public License[] Licenses {
            get {
                return this.licensesField;
            }
            set {
                this.licensesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quaretix.com/insight/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://quaretix.com/insight/account/2013/07/v1", IsNullable=true)]
    public partial class ArrayOfLicense {
        
        private License[] licenseField;
        
        [System.Xml.Serialization.XmlElementAttribute("License", IsNullable=true)]
        public License[] License {
            get {
                return this.licenseField;
            }
            set {
                this.licenseField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quaretix.com/insight/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://quaretix.com/insight/account/2013/07/v1", IsNullable=true)]
    public partial class MailingListSubscriptionsResponse : AccountResponse {
        
        private string languageField;
        
        private MailingListSubscription[] subscriptionsField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public MailingListSubscription[] Subscriptions {
            get {
                return this.subscriptionsField;
            }
            set {
                this.subscriptionsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quaretix.com/insight/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://quaretix.com/insight/account/2013/07/v1", IsNullable=true)]
    public partial class MailingListSubscription {
        
        private MailingCategories categoryField;
        
        private bool categoryFieldSpecified;
        
        private string categoryNameField;
        
        private DateTimeOffset dateLastChangeField;
        
        private DateTimeOffset dateSubscribedField;
        
        private DateTimeOffset dateUnsubscribedField;
        
        private string languageField;
        
        private EmailSubscriptionStates stateField;
        
        private bool stateFieldSpecified;
        
        public MailingCategories Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CategorySpecified {
            get {
                return this.categoryFieldSpecified;
            }
            set {
                this.categoryFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CategoryName {
            get {
                return this.categoryNameField;
            }
            set {
                this.categoryNameField = value;
            }
        }
        
        public DateTimeOffset DateLastChange {
            get {
                return this.dateLastChangeField;
            }
            set {
                this.dateLastChangeField = value;
            }
        }
        
        public DateTimeOffset DateSubscribed {
            get {
                return this.dateSubscribedField;
            }
            set {
                this.dateSubscribedField = value;
            }
        }
        
        public DateTimeOffset DateUnsubscribed {
            get {
                return this.dateUnsubscribedField;
            }
            set {
                this.dateUnsubscribedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        public EmailSubscriptionStates State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StateSpecified {
            get {
                return this.stateFieldSpecified;
            }
            set {
                this.stateFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quaretix.com/insight/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://quaretix.com/insight/account/2013/07/v1", IsNullable=true)]
    public partial class ArrayOfMailingListSubscription {
        
        private MailingListSubscription[] mailingListSubscriptionField;
        
        [System.Xml.Serialization.XmlElementAttribute("MailingListSubscription", IsNullable=true)]
        public MailingListSubscription[] MailingListSubscription {
            get {
                return this.mailingListSubscriptionField;
            }
            set {
                this.mailingListSubscriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quaretix.com/insight/account/2013/07/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://quaretix.com/insight/account/2013/07/v1", IsNullable=true)]
    public partial class NotificationsResponse : AccountResponse {
        
        private Notification[] notificationsField;
        
        private uint updateIntervalField;
        
        private bool updateIntervalFieldSpecified;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public Notification[] Notifications {
            get {
                return this.notificationsField;
            }
            set {
                this.notificationsField = value;
            }
        }
        
        public uint UpdateInterval {
            get {
                return this.updateIntervalField;
            }
            set {
                this.updateIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpdateIntervalSpecified {
            get {
                return this.updateIntervalFieldSpecified;
            }
            set {
                this.updateIntervalFieldSpecified = value;
            }
        }
    }
}

#pragma warning restore 1591
