namespace Alritec.Framework.MainForm.Properties
{
    /// <summary>
    /// The user's options (系统设置), kept in user.config.
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("0")]
        public int ApparatuStyle
        {
            get { return (int)this["ApparatuStyle"]; }
            set { this["ApparatuStyle"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool SKPCheckOption
        {
            get { return (bool)this["SKPCheckOption"]; }
            set { this["SKPCheckOption"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool CancelOption
        {
            get { return (bool)this["CancelOption"]; }
            set { this["CancelOption"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool ReprintOption
        {
            get { return (bool)this["ReprintOption"]; }
            set { this["ReprintOption"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool ZKOption
        {
            get { return (bool)this["ZKOption"]; }
            set { this["ZKOption"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool AutoOpinvYear
        {
            get { return (bool)this["AutoOpinvYear"]; }
            set { this["AutoOpinvYear"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool OpinvAmount
        {
            get { return (bool)this["OpinvAmount"]; }
            set { this["OpinvAmount"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool IsInvalid
        {
            get { return (bool)this["IsInvalid"]; }
            set { this["IsInvalid"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool IsTolerance
        {
            get { return (bool)this["IsTolerance"]; }
            set { this["IsTolerance"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool IsCheckQkfs
        {
            get { return (bool)this["IsCheckQkfs"]; }
            set { this["IsCheckQkfs"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool terminalPrintType
        {
            get { return (bool)this["terminalPrintType"]; }
            set { this["terminalPrintType"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool PrintNumber
        {
            get { return (bool)this["PrintNumber"]; }
            set { this["PrintNumber"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool UseDefaultJs
        {
            get { return (bool)this["UseDefaultJs"]; }
            set { this["UseDefaultJs"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool InvoicePrint
        {
            get { return (bool)this["InvoicePrint"]; }
            set { this["InvoicePrint"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool LimitBuyQuantity
        {
            get { return (bool)this["LimitBuyQuantity"]; }
            set { this["LimitBuyQuantity"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool TopInvoiceCount
        {
            get { return (bool)this["TopInvoiceCount"]; }
            set { this["TopInvoiceCount"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool BuyQuantityLimit
        {
            get { return (bool)this["BuyQuantityLimit"]; }
            set { this["BuyQuantityLimit"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool isDzfp
        {
            get { return (bool)this["isDzfp"]; }
            set { this["isDzfp"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("-5")]
        public string invalidSetting
        {
            get { return (string)this["invalidSetting"]; }
            set { this["invalidSetting"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("0.01")]
        public string toleranceSetting
        {
            get { return (string)this["toleranceSetting"]; }
            set { this["toleranceSetting"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("纳税人")]
        public string strPrintNumber
        {
            get { return (string)this["strPrintNumber"]; }
            set { this["strPrintNumber"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("0")]
        public string specificationID
        {
            get { return (string)this["specificationID"]; }
            set { this["specificationID"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("0")]
        public string useTypeID
        {
            get { return (string)this["useTypeID"]; }
            set { this["useTypeID"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("0")]
        public string systemTypeID
        {
            get { return (string)this["systemTypeID"]; }
            set { this["systemTypeID"] = value; }
        }
    }
}
