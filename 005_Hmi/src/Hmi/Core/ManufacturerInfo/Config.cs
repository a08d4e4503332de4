namespace HMI.Core.ManufacturerInfo
{
    /// <summary>
    /// Config keys for manufacturers info file
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// Key for contact address
        /// </summary>
        public const string ContactAddress = "CONTACT_ADDRESS";

        /// <summary>
        /// Key for copyright information
        /// </summary>
        public const string CopyrightInformation = "COPYRIGHT_INFORMATION";

        /// <summary>
        /// Key for contact mail address
        /// </summary>
        public const string ContactEmail = "CONTACT_EMAIL";

        /// <summary>
        /// Key for contact phone number
        /// </summary>
        public const string ContactPhone = "CONTACT_PHONE";

        /// <summary>
        /// Key for contact URL
        /// </summary>
        public const string ContactUrl = "CONTACT_URL";

        /// <summary>
        /// Key for identification background color
        /// </summary>
        public const string IdentificationBackground = "IDENTIFICATION_AREA_BACKCOLOR";

        /// <summary>
        /// Key for identification background foreground
        /// </summary>
        public const string IdentificationForeground = "IDENTIFICATION_AREA_FORECOLOR";

        /// <summary>
        /// Key for navigation background color
        /// </summary>
        public const string ToolbarBackground = "TOOLBAR_COLOR_BACKGROUND";

        //
        // The old 'PLUGIN_COLOR_*' keys are kept for backwards compatibility issues.
        //

        /// <summary>
        /// Key for plugin background color
        /// </summary>
        public const string PluginPrimaryBackground = "PLUGIN_COLOR_PRIMARY_BACKGROUND";

        /// <summary>
        /// Key for plugin foreground color
        /// </summary>
        public const string PluginPrimaryForeground = "PLUGIN_COLOR_PRIMARY_FOREGROUND";

        /// <summary>
        /// Key for plugin background color
        /// </summary>
        public const string PluginSecondaryBackground = "PLUGIN_COLOR_SECONDARY_BACKGROUND";

        /// <summary>
        /// Key for plugin foreground color
        /// </summary>
        public const string PluginSecondaryForeground = "PLUGIN_COLOR_SECONDARY_FOREGROUND";

        /// <summary>
        /// Key for plugin accent color
        /// </summary>
        public const string PluginAccentColor = "PLUGIN_COLOR_ACCENT";

        /// <summary>
        /// Key for plugin slate color
        /// </summary>
        public const string PluginSlateColor = "PLUGIN_COLOR_SLATE";

        /**
         * @deprecated: this no longer needed, kept for backwards combatibility
         */
        /// <summary>
        /// Key for toolbar foreground color (white or black)
        /// </summary>
        public const string ToolbarColorForegroundIsWhite = "TOOLBAR_COLOR_FOREGROUND_IS_WHITE";

        /// <summary>
        /// Key for db table to save DTM information
        /// </summary>
        public const string KeyDtmInfoTableName = "_DTMINFO";

        /// <summary>
        /// Key for DTM Version
        /// </summary>
        public const string KeyDtmVersion = "DTMVersion";

        /// <summary>
        /// Key for DTM Date
        /// </summary>
        public const string KeyDtmDate = "DTMDate";

        /// <summary>
        /// Key for DTM Name
        /// </summary>
        public const string KeyDtmName = "DTMName";

        /// <summary>
        /// Key for DTM Vendor
        /// </summary>
        public const string KeyDtmVendor = "DTMVendor";

        /// <summary>
        /// Key for DTM Descriptor
        /// </summary>
        public const string KeyDtmDescriptor = "DTMDescriptor";
    }

}
