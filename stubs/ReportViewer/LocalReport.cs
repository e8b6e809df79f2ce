// Stand-in for Microsoft.Reporting.WinForms.LocalReport and its parameters and data sources
// (Microsoft's ReportViewer, which no package serves): only the members the client calls.
// The report's definition is the embedded .rdlc that ReportEmbeddedResource names, looked up among
// the loaded assemblies' manifest resources. It is read only for its parameter names
// (<ReportParameters><ReportParameter Name="…">) and for the drill-through actions of its textboxes
// whose value is =Fields!X.Value (<Action><Drillthrough><ReportName>…</ReportName><Parameters>
// <Parameter Name="…"><Value>…</Value></Parameter>…). An action's report name and parameter values
// are =Fields!Y.Value (that field of the row) or plain text; a parameter named twice in an action
// gets both values. Render draws plain page images (PNG): the parameters, then each data source's
// columns and rows as text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    /// <summary>A warning of Render; the stand-in gives none.</summary>
    public sealed class Warning
    {
    }

    public class ReportParameter
    {
        public ReportParameter(string name)
        {
            Name = name;
            Values = new StringCollection();
        }

        public ReportParameter(string name, string value) : this(name)
        {
            Values.Add(value);
        }

        public string Name { get; private set; }

        public StringCollection Values { get; private set; }
    }

    public sealed class ReportParameterInfo
    {
        internal ReportParameterInfo(string name, IList<string> values)
        {
            Name = name;
            Values = values;
        }

        public string Name { get; private set; }

        public IList<string> Values { get; private set; }
    }

    public sealed class ReportParameterInfoCollection : ReadOnlyCollection<ReportParameterInfo>
    {
        internal ReportParameterInfoCollection(IList<ReportParameterInfo> parameters) : base(parameters)
        {
        }
    }

    /// <summary>A named data source: a DataTable, a BindingSource or any other list.</summary>
    public class ReportDataSource
    {
        public ReportDataSource()
        {
        }

        public ReportDataSource(string name, DataTable dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class LocalReport
    {
        private const int Margin = 24;
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        public LocalReport()
        {
            DataSources = new Collection<ReportDataSource>();
        }

        public string ReportEmbeddedResource { get; set; }

        public Collection<ReportDataSource> DataSources { get; private set; }

        /// <summary>Sets the given parameters; a name the definition does not declare throws, as in the real API.</summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            List<string> declared = DeclaredParameters();
            foreach (ReportParameter parameter in parameters)
            {
                if (!declared.Contains(parameter.Name))
                {
                    throw new ArgumentException("An attempt was made to set a report parameter '" + parameter.Name + "' that is not defined in this report.");
                }
                this.parameters.RemoveAll(p => p.Name == parameter.Name);
                this.parameters.Add(parameter);
            }
        }

        /// <summary>The parameters the definition declares, with the values set (none when unset).</summary>
        public ReportParameterInfoCollection GetParameters()
        {
            return new ReportParameterInfoCollection(DeclaredParameters().Select(name => new ReportParameterInfo(name, Values(name))).ToList());
        }

        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            if (format != "Image")
            {
                throw new NotSupportedException("The stand-in renders only the Image format, not " + format);
            }
            XElement info = XElement.Parse(deviceInfo);
            int width = Pixels(info, "PageWidth"), height = Pixels(info, "PageHeight");
            List<string[]> lines = ParameterLines().Select(line => new[] { line }).ToList();
            foreach (ReportDataSource source in DataSources)
            {
                PropertyDescriptor[] columns = ListBindingHelper.GetListItemProperties(source.Value).Cast<PropertyDescriptor>().ToArray();
                lines.Add(new[] { "" });
                lines.Add(new[] { source.Name });
                lines.Add(columns.Select(column => column.Name).ToArray());
                foreach (object row in (IList)ListBindingHelper.GetList(source.Value))
                {
                    lines.Add(columns.Select(column => Convert.ToString(column.GetValue(row))).ToArray());
                }
            }
            using (Font font = new Font(FontFamily.GenericSansSerif, 9))
            {
                int perPage = Math.Max(1, (height - 2 * Margin) / font.Height);
                for (int first = 0, page = 1; first == 0 || first < lines.Count; first += perPage, page++)
                {
                    using (Bitmap image = new Bitmap(width, height))
                    using (Graphics graphics = Graphics.FromImage(image))
                    {
                        graphics.Clear(Color.White);
                        for (int i = first; i < Math.Min(first + perPage, lines.Count); i++)
                        {
                            float cellWidth = (float)(width - 2 * Margin) / lines[i].Length;
                            for (int j = 0; j < lines[i].Length; j++)
                            {
                                graphics.DrawString(lines[i][j], font, Brushes.Black, new RectangleF(Margin + j * cellWidth, Margin + (i - first) * font.Height, cellWidth, font.Height));
                            }
                        }
                        image.Save(createStream("page" + page, "png", null, "image/png", false), ImageFormat.Png);
                    }
                }
            }
            warnings = new Warning[0];
        }

        /// <summary>One line "name: values" per parameter set, as the viewer and Render show them.</summary>
        internal IEnumerable<string> ParameterLines()
        {
            return parameters.Select(p => p.Name).Distinct().Select(name => name + ": " + string.Join(", ", Values(name)));
        }

        /// <summary>
        /// The report that the drill-through action of field's textbox opens for row (a DataRowView or
        /// other bound item), holding the action's parameters; null when the field has no action.
        /// Its ReportEmbeddedResource is the action's report name, as the real API gives it.
        /// </summary>
        internal LocalReport Drillthrough(string field, object row)
        {
            foreach (XElement action in Elements(Definition(), "Drillthrough"))
            {
                XElement textbox = action.Ancestors().First(e => e.Name.LocalName == "Textbox");
                if (Field(Elements(textbox, "Value").First(v => v.Parent.Name.LocalName != "Parameter").Value) == field)
                {
                    LocalReport report = new LocalReport();
                    report.ReportEmbeddedResource = Evaluate(Elements(action, "ReportName").First().Value, row);
                    foreach (XElement parameter in Elements(action, "Parameter"))
                    {
                        report.parameters.Add(new ReportParameter((string)parameter.Attribute("Name"), Evaluate(Elements(parameter, "Value").First().Value, row)));
                    }
                    return report;
                }
            }
            return null;
        }

        private List<string> Values(string name)
        {
            return parameters.Where(p => p.Name == name).SelectMany(p => p.Values.Cast<string>()).ToList();
        }

        private List<string> DeclaredParameters()
        {
            return Elements(Definition(), "ReportParameter").Select(e => (string)e.Attribute("Name")).ToList();
        }

        private XDocument Definition()
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (!assembly.IsDynamic && assembly.GetManifestResourceNames().Contains(ReportEmbeddedResource))
                {
                    using (Stream stream = assembly.GetManifestResourceStream(ReportEmbeddedResource))
                    {
                        return XDocument.Load(stream);
                    }
                }
            }
            throw new InvalidOperationException("The report definition for report '" + ReportEmbeddedResource + "' has not been specified");
        }

        private static IEnumerable<XElement> Elements(XContainer container, string localName)
        {
            return container.Descendants().Where(e => e.Name.LocalName == localName);
        }

        /// <summary>X of the expression =Fields!X.Value, else null.</summary>
        private static string Field(string expression)
        {
            Match match = Regex.Match(expression.Trim(), @"^=Fields!(\w+)\.Value$");
            return match.Success ? match.Groups[1].Value : null;
        }

        private static string Evaluate(string expression, object row)
        {
            string field = Field(expression);
            return field == null ? expression : Convert.ToString(TypeDescriptor.GetProperties(row)[field].GetValue(row));
        }

        /// <summary>A page size of the device info (in, cm or mm) in pixels at 96 dpi.</summary>
        private static int Pixels(XElement deviceInfo, string name)
        {
            string size = (string)deviceInfo.Element(name);
            double perInch = size.EndsWith("cm") ? 2.54 : size.EndsWith("mm") ? 25.4 : 1;
            return (int)(double.Parse(size.Substring(0, size.Length - 2), CultureInfo.InvariantCulture) / perInch * 96);
        }
    }
}
