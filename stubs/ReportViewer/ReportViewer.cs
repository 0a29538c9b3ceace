// Stand-in for the report viewer (Microsoft.Reporting.WinForms), a renderer that no registry here
// serves. It renders no report definition (.rdlc): on RefreshReport it shows on screen the
// report's name, the parameters that were set and the rows of each data source, as plain text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum ZoomMode { FullPage, PageWidth, Percent }

    public delegate void ReportPrintEventHandler(object sender, ReportPrintEventArgs e);

    public class ReportPrintEventArgs : CancelEventArgs { }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        /// <summary>
        /// A single string, whereas the library's ReportParameter holds its values in a Values
        /// collection.
        /// </summary>
        public string Value { get; }
    }

    public class ReportDataSource
    {
        public ReportDataSource() { }

        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class LocalReport
    {
        public List<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();
        public string ReportEmbeddedResource { get; set; }
        /// <summary>
        /// The library's LocalReport has no such list; parameters are read there through
        /// GetParameters. Here SetParameters keeps only the last value given for each name, and
        /// tests read that value from this list.
        /// </summary>
        public List<ReportParameter> Parameters { get; } = new List<ReportParameter>();

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter p in parameters)
            {
                Parameters.RemoveAll(x => x.Name == p.Name);
                Parameters.Add(p);
            }
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly TextBox _Page = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, WordWrap = false, TabStop = false, RightToLeft = RightToLeft.No, BackColor = System.Drawing.Color.White };

        // The left-to-right mark after each bar keeps the cells of a line in column order when
        // some of them are Persian.
        private const string Sep = " |\u200E ";

        public ReportViewer()
        {
            Controls.Add(_Page);
        }

        public LocalReport LocalReport { get; private set; } = new LocalReport();
        public bool PromptAreaCollapsed { get; set; }
        public ZoomMode ZoomMode { get; set; }
        /// <summary>
        /// Never raised in this stub; the library's viewer raises it when the user starts printing.
        /// </summary>
        public event ReportPrintEventHandler PrintingBegin;

        /// <summary>The text on screen: the report's name, the parameters, then each data source's rows.</summary>
        public string ReportText { get { return _Page.Text; } }

        public void Reset()
        {
            LocalReport = new LocalReport();
            _Page.Text = "";
        }

        public void RefreshReport()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(LocalReport.ReportEmbeddedResource).Append("\r\n\r\n");
            foreach (ReportParameter p in LocalReport.Parameters)
                sb.Append(p.Name).Append(": ").Append(p.Value).Append("\r\n");
            foreach (ReportDataSource ds in LocalReport.DataSources)
            {
                sb.Append("\r\n[").Append(ds.Name).Append("]\r\n");
                IEnumerable rows = Rows(ds.Value);
                if (rows == null) continue;
                PropertyDescriptorCollection columns = null;
                foreach (object row in rows)
                {
                    if (columns == null)
                    {
                        columns = TypeDescriptor.GetProperties(row);
                        sb.Append(string.Join(Sep, columns.Cast<PropertyDescriptor>().Select(c => c.Name))).Append("\r\n");
                    }
                    sb.Append(string.Join(Sep, columns.Cast<PropertyDescriptor>().Select(c => Convert.ToString(c.GetValue(row))))).Append("\r\n");
                }
            }
            _Page.Text = sb.ToString();
        }

        private static IEnumerable Rows(object value)
        {
            if (value is DataTable)
                return ((DataTable)value).DefaultView;
            if (value is BindingSource)
                return (BindingSource)value;
            return value as IEnumerable;
        }
    }
}
