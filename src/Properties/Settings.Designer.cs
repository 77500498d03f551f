using System.Diagnostics;
using System.Runtime.Versioning;
namespace NessusFilter.Properties
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [System.Configuration.ApplicationScopedSetting, System.Diagnostics.DebuggerNonUserCode, System.Configuration.DefaultSettingValue("Nessie Viewer")]
        public string UserApplicationSubdirectory { get { return (string)this["UserApplicationSubdirectory"]; } }

        [System.Configuration.ApplicationScopedSetting, System.Diagnostics.DebuggerNonUserCode, System.Configuration.DefaultSettingValue("config.np")]
        public string GenerateLinks_ConfigFileName { get { return (string)this["GenerateLinks_ConfigFileName"]; } }

        [System.Configuration.ApplicationScopedSetting, System.Diagnostics.DebuggerNonUserCode, System.Configuration.DefaultSettingValue("config_regexp.np")]
        public string PluginsParserRegexp_ConfigFileName { get { return (string)this["PluginsParserRegexp_ConfigFileName"]; } }
    }
}
