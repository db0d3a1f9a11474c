namespace GalvoNor.Drawing.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    public sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int ContrastPercentile {
            get {
                return ((int)(this["ContrastPercentile"]));
            }
        }

        /// <summary>
        /// Gets the default initial contrast value.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int InitialContrast
        {
            get
            {
                return ((int)(this["InitialContrast"]));
            }
        }

        /// <summary>
        /// Gets the default initial contrast offset.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-32")]
        public int InitialContrastOffset {
            get {
                return ((int)(this["InitialContrastOffset"]));
            }
        }

        /// <summary>
        /// Gets the default initial saturation value.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int InitialSaturation {
            get {
                return ((int)(this["InitialSaturation"]));
            }
        }

        /// <summary>
        /// Gets the default initial threshold offset.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-3")]
        public int InitialThresholdOffset
        {
            get
            {
                return ((int)(this["InitialThresholdOffset"]));
            }
        }

        /// <summary>
        /// Gets the default motion pixel threshold.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public int MotionPixelThreshold {
            get {
                return ((int)(this["MotionPixelThreshold"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public int InitialTintAmount {
            get {
                return ((int)(this["InitialTintAmount"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public int InitialGrayscaleContrast {
            get {
                return ((int)(this["InitialGrayscaleContrast"]));
            }
        }

        /// <summary>
        /// Gets the default initial brightness value.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int InitialBrightness
        {
            get
            {
                return ((int)(this["InitialBrightness"]));
            }
        }
    }
}
