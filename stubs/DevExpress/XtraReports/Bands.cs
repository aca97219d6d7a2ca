// Plain stand-in for the bands and labels of DevExpress XtraReports: a report is a list of bands,
// each holding labels placed by position; XtraReport.CreateDocument renders them as text.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// Lacks BeforeBand and the other break modes DevExpress defines, and only AfterBand has an
    /// effect here.
    /// </summary>
    public enum PageBreak
    {
        None,
        AfterBand
    }

    /// <summary>
    /// Lacks the Page running mode that DevExpress has.
    /// </summary>
    public enum SummaryRunning
    {
        None,
        Group,
        Report
    }

    /// <summary>
    /// Only three functions here, while DevExpress also has Avg, Min, Max and more.
    /// </summary>
    public enum SummaryFunc
    {
        Sum,
        Count,
        Custom
    }

    public abstract class Band
    {
        public List<XRLabel> Controls { get; } = new List<XRLabel>();

        public bool Visible { get; set; } = true;
    }

    public class ReportHeaderBand : Band
    {
    }

    public class PageHeaderBand : Band
    {
    }

    public class GroupHeaderBand : Band
    {
        public List<GroupField> GroupFields { get; } = new List<GroupField>();
    }

    public class DetailBand : Band
    {
        public List<GroupField> SortFields { get; } = new List<GroupField>();
    }

    public class GroupFooterBand : Band
    {
        public PageBreak PageBreak { get; set; }
    }

    public class ReportFooterBand : Band
    {
    }

    public class PageFooterBand : Band
    {
    }

    public class GroupField
    {
        public GroupField(string fieldName)
        {
            this.FieldName = fieldName;
        }

        public string FieldName { get; }
    }

    public class XRBinding
    {
        public string PropertyName { get; set; }

        public string DataMember { get; set; }

        public string FormatString { get; set; }
    }

    public class XRBindingCollection : List<XRBinding>
    {
        /// <summary>
        /// The data source argument is ignored, unlike DevExpress, whose binding keeps it; labels
        /// read fields from the row the report passes in.
        /// </summary>
        public void Add(string propertyName, object dataSource, string dataMember, string formatString = null)
        {
            this.Add(new XRBinding { PropertyName = propertyName, DataMember = dataMember, FormatString = formatString });
        }
    }

    public class XRSummary
    {
        public SummaryRunning Running { get; set; }

        public SummaryFunc Func { get; set; }

        public string FormatString { get; set; }
    }

    public class SummaryGetResultEventArgs : EventArgs
    {
        public object Result { get; set; }

        public bool Handled { get; set; }
    }

    public delegate void SummaryGetResultHandler(object sender, SummaryGetResultEventArgs e);

    /// <summary>
    /// A label: its Text, the bound field's value, or a summary of the bound field over the rows
    /// of its group or of the report. Positions are in hundredths of an inch.
    /// </summary>
    public class XRLabel
    {
        public string Text { get; set; } = string.Empty;

        public float LeftF { get; set; }

        public float TopF { get; set; }

        public float WidthF { get; set; } = 100;

        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();

        public XRSummary Summary { get; set; } = new XRSummary();

        public event EventHandler SummaryReset;

        public event EventHandler SummaryRowChanged;

        public event SummaryGetResultHandler SummaryGetResult;

        internal string GetText(XtraReport report, DataRow row, IList<DataRow> groupRows, IList<DataRow> reportRows)
        {
            XRBinding binding = this.DataBindings.FirstOrDefault(b => b.PropertyName == "Text");
            if (this.Summary.Running != SummaryRunning.None)
            {
                IList<DataRow> rows = this.Summary.Running == SummaryRunning.Group ? groupRows : reportRows;
                return Format(this.Summary.FormatString ?? binding?.FormatString, this.Summarize(report, rows, binding?.DataMember));
            }
            return binding == null ? this.Text : Format(binding.FormatString, row?[binding.DataMember]);
        }

        private object Summarize(XtraReport report, IList<DataRow> rows, string field)
        {
            switch (this.Summary.Func)
            {
                case SummaryFunc.Count:
                    return rows.Count;
                case SummaryFunc.Sum:
                    return rows.Where(r => r[field] != DBNull.Value).Sum(r => Convert.ToDecimal(r[field], CultureInfo.InvariantCulture));
                default:
                    this.SummaryReset?.Invoke(this, EventArgs.Empty);
                    foreach (DataRow row in rows)
                    {
                        report.CurrentRow = row;
                        this.SummaryRowChanged?.Invoke(this, EventArgs.Empty);
                    }
                    // The result is returned whether or not a handler sets Handled, whereas
                    // DevExpress uses e.Result only when Handled is true.
                    SummaryGetResultEventArgs e = new SummaryGetResultEventArgs();
                    this.SummaryGetResult?.Invoke(this, e);
                    return e.Result;
            }
        }

        private static string Format(string format, object value)
        {
            return value == null || value == DBNull.Value ? string.Empty : string.Format(CultureInfo.CurrentCulture, format ?? "{0}", value);
        }
    }
}
