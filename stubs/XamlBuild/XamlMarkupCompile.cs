// Stand-in for the Silverlight SDK's markup compiler: for each XAML page with an x:Class it writes the part of the
// partial class that the code-behind leaves out: the base class named by the page's root element, a field for each
// x:Name, and InitializeComponent, which has Application.LoadComponent build the page from its XAML resource.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;

public class XamlMarkupCompile : Task
{
    private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

    // The CLR namespaces behind the XML namespaces that the stand-in assemblies define with XmlnsDefinition.
    private static readonly Dictionary<string, string[]> XmlnsDefinitions = new Dictionary<string, string[]>
    {
        { "http://schemas.microsoft.com/winfx/2006/xaml/presentation", new[] { "System.Windows", "System.Windows.Controls", "System.Windows.Shapes", "System.Windows.Media", "System.Windows.Media.Animation" } },
        { "http://schemas.telerik.com/2008/xaml/presentation", new[] { "Telerik.Windows.Controls", "Telerik.Windows.Controls.Map", "Telerik.Windows.Controls.GridView" } },
    };

    [Required] public ITaskItem[] Pages { get; set; }
    [Required] public string AssemblyName { get; set; }
    [Required] public string OutputDir { get; set; }
    [Output] public ITaskItem[] Generated { get; set; }

    public override bool Execute()
    {
        var generated = new List<ITaskItem>();
        Directory.CreateDirectory(OutputDir);
        foreach (ITaskItem page in Pages)
        {
            XElement root = XDocument.Load(page.ItemSpec).Root;
            string fullName = (string)root.Attribute(X + "Class");
            if (fullName == null)
                continue;

            var usings = new SortedSet<string>();
            var fields = new StringBuilder();
            var finds = new StringBuilder();
            AddUsings(root.Name, usings);
            foreach (XElement element in root.Descendants().Where(e => !e.Ancestors().Any(a => a.Name.LocalName.EndsWith("DataTemplate"))))
            {
                string name = (string)element.Attribute(X + "Name");
                if (name == null)
                    continue;
                AddUsings(element.Name, usings);
                fields.AppendFormat("        internal {0} {1};\n", element.Name.LocalName, name);
                finds.AppendFormat("            this.{1} = ({0})this.FindName(\"{1}\");\n", element.Name.LocalName, name);
            }

            string resource = (page.GetMetadata("RecursiveDir") + Path.GetFileName(page.ItemSpec)).Replace('\\', '/');
            int dot = fullName.LastIndexOf('.');
            var code = new StringBuilder();
            code.AppendFormat("namespace {0}\n{{\n", fullName.Substring(0, dot));
            foreach (string ns in usings)
                code.AppendFormat("    using global::{0};\n", ns);
            code.AppendFormat("\n    partial class {0} : {1}\n    {{\n", fullName.Substring(dot + 1), root.Name.LocalName);
            code.Append(fields);
            code.Append("        private bool _contentLoaded;\n\n        public void InitializeComponent()\n        {\n");
            code.Append("            if (_contentLoaded)\n                return;\n            _contentLoaded = true;\n");
            code.AppendFormat("            global::System.Windows.Application.LoadComponent(this, new global::System.Uri(\"/{0};component/{1}\", global::System.UriKind.Relative));\n", AssemblyName, resource);
            code.Append(finds);
            code.Append("        }\n    }\n}\n");

            string output = Path.Combine(OutputDir, resource.Replace('/', '_') + ".g.cs");
            if (!File.Exists(output) || File.ReadAllText(output) != code.ToString())
                File.WriteAllText(output, code.ToString());
            generated.Add(new TaskItem(output));
        }
        Generated = generated.ToArray();
        return true;
    }

    private static void AddUsings(XName name, ISet<string> usings)
    {
        string ns = name.NamespaceName;
        string[] clrNamespaces;
        // XML namespaces are mapped only through the fixed table above or a clr-namespace: prefix,
        // whereas the SDK's compiler finds them through the XmlnsDefinition attributes of the
        // referenced assemblies. Elements from any other XML namespace therefore add no using.
        if (XmlnsDefinitions.TryGetValue(ns, out clrNamespaces))
            usings.UnionWith(clrNamespaces);
        else if (ns.StartsWith("clr-namespace:"))
            usings.Add(ns.Substring("clr-namespace:".Length).Split(';')[0]);
    }
}
