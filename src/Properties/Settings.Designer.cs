namespace HerbertDotNet.Visualizer.Properties
{
    /// <summary>
    ///   The user settings of the program, saved by the main window and the settings dialog.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultMatchesPath
        {
            get
            {
                return ((string)(this["DefaultMatchesPath"]));
            }
            set
            {
                this["DefaultMatchesPath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100000")]
        public decimal ExecutionMaxIterations
        {
            get
            {
                return ((decimal)(this["ExecutionMaxIterations"]));
            }
            set
            {
                this["ExecutionMaxIterations"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CheckForUpdatesOnStartup
        {
            get
            {
                return ((bool)(this["CheckForUpdatesOnStartup"]));
            }
            set
            {
                this["CheckForUpdatesOnStartup"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PromptToSaveSolutionsOnExit
        {
            get
            {
                return ((bool)(this["PromptToSaveSolutionsOnExit"]));
            }
            set
            {
                this["PromptToSaveSolutionsOnExit"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MainFormTraceExecution
        {
            get
            {
                return ((bool)(this["MainFormTraceExecution"]));
            }
            set
            {
                this["MainFormTraceExecution"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MainFormDisplayPath
        {
            get
            {
                return ((bool)(this["MainFormDisplayPath"]));
            }
            set
            {
                this["MainFormDisplayPath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MainFormShowToolBar
        {
            get
            {
                return ((bool)(this["MainFormShowToolBar"]));
            }
            set
            {
                this["MainFormShowToolBar"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MainFormShowStatusBar
        {
            get
            {
                return ((bool)(this["MainFormShowStatusBar"]));
            }
            set
            {
                this["MainFormShowStatusBar"] = value;
            }
        }
    }
}
