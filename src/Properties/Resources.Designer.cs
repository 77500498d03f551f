namespace NessusFilter.Properties
{
    /// <summary>
    /// Strongly typed access to the strings of Resources.resx: the HTML report template and the
    /// chart libraries written beside the report.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode()]
    [System.Runtime.CompilerServices.CompilerGenerated()]
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("NessusFilter.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string nvd3_html_template { get { return ResourceManager.GetString("nvd3_html_template"); } }

        internal static string nvd3css { get { return ResourceManager.GetString("nvd3css"); } }

        internal static string d3js { get { return ResourceManager.GetString("d3js"); } }

        internal static string nvd3js { get { return ResourceManager.GetString("nvd3js"); } }

        internal static string stream_layersjs { get { return ResourceManager.GetString("stream_layersjs"); } }
    }
}
