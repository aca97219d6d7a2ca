using System;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraReports.UI;
using TelreRo.Common.DAL;

namespace TelreRo.VehicleMaintenance.Reports
{
    /// <summary>
    /// The base of the program's reports: the report's name as title, the header text of its
    /// REPORTS row under it, the footer text at the foot of each page, and the helpers that lay
    /// out its columns, groups and totals. Positions and sizes are in hundredths of an inch.
    /// </summary>
    public class TelreRoReport : XtraReport
    {
        private readonly XRLabel labelDateRange = new XRLabel { TopF = 2 * LineHeight, WidthF = 650 };

        protected readonly PageHeaderBand PageHeader = new PageHeaderBand();
        protected readonly DetailBand Detail = new DetailBand();
        protected readonly ReportFooterBand ReportFooter = new ReportFooterBand();
        protected GroupHeaderBand GroupHeader;
        protected GroupFooterBand GroupFooter;

        public TelreRoReport(string reportName)
        {
            DataRow texts = new Common.BLL.Reports(TelreRoDatabase.ConnectionString).LoadReport(reportName);

            ReportHeaderBand reportHeader = new ReportHeaderBand();
            reportHeader.Controls.Add(new XRLabel { Text = reportName, WidthF = 650 });
            reportHeader.Controls.Add(new XRLabel { Text = Convert.ToString(texts?["REPORTHEADER"]), TopF = LineHeight, WidthF = 650 });
            reportHeader.Controls.Add(this.labelDateRange);
            PageFooterBand pageFooter = new PageFooterBand();
            pageFooter.Controls.Add(new XRLabel { Text = Convert.ToString(texts?["REPORTFOOTER"]), WidthF = 650 });
            this.Bands.AddRange(new Band[] { reportHeader, this.PageHeader, this.Detail, this.ReportFooter, pageFooter });
        }

        #region Properties

        /// <summary>
        /// The dates the report covers, printed under its header text.
        /// </summary>
        public string ReportHeaderDateRange
        {
            get { return this.labelDateRange.Text; }
            set { this.labelDateRange.Text = value; }
        }

        /// <summary>
        /// Whether each group ends its page.
        /// </summary>
        public bool PageBreak
        {
            get
            {
                return this.GroupFooter?.PageBreak == DevExpress.XtraReports.UI.PageBreak.AfterBand;
            }
            set
            {
                if (this.GroupFooter != null)
                {
                    this.GroupFooter.PageBreak = value ? DevExpress.XtraReports.UI.PageBreak.AfterBand : DevExpress.XtraReports.UI.PageBreak.None;
                }
            }
        }

        public int DefaultPageWidth
        {
            get { return this.PaperKind == PaperKind.A4 ? 827 : 850; }
        }

        /// <summary>
        /// Letter, Legal and A4 have their own heights; any other paper is taken as Letter.
        /// </summary>
        public int DefaultPageHeight
        {
            get
            {
                switch (this.PaperKind)
                {
                    case PaperKind.Legal:
                        return 1400;
                    case PaperKind.A4:
                        return 1169;
                    default:
                        return 1100;
                }
            }
        }

        #endregion

        /// <summary>
        /// Scales the labels of every band so that the widest band fits between the margins.
        /// </summary>
        public void SizeControlsToFitWidth()
        {
            XRLabel[] labels = this.Bands.SelectMany(band => band.Controls).ToArray();
            float scale = (this.PageWidth - this.Margins.Left - this.Margins.Right) / labels.Max(label => label.LeftF + label.WidthF);
            foreach (XRLabel label in labels)
            {
                label.LeftF *= scale;
                label.WidthF *= scale;
            }
        }

        #region Layout Helpers

        /// <summary>
        /// Adds a column after the last one: its heading on the page header, the field's value on
        /// each detail line.
        /// </summary>
        protected XRLabel AddColumn(string heading, string field, float width, string format = null)
        {
            float left = this.Detail.Controls.Sum(label => label.WidthF);
            this.PageHeader.Controls.Add(new XRLabel { Text = heading, LeftF = left, WidthF = width });
            XRLabel column = new XRLabel { LeftF = left, WidthF = width };
            column.DataBindings.Add("Text", null, field, format);
            this.Detail.Controls.Add(column);
            return column;
        }

        /// <summary>
        /// Groups the rows by the fields, whose values head each group; the group footer ends it.
        /// </summary>
        protected void GroupBy(params string[] fields)
        {
            this.GroupHeader = new GroupHeaderBand();
            this.GroupFooter = new GroupFooterBand();
            foreach (string field in fields)
            {
                this.GroupHeader.GroupFields.Add(new GroupField(field));
                XRLabel label = new XRLabel { LeftF = this.GroupHeader.Controls.Count * 200, WidthF = 200 };
                label.DataBindings.Add("Text", null, field);
                this.GroupHeader.Controls.Add(label);
            }
            this.Bands.Insert(this.Bands.IndexOf(this.Detail), this.GroupHeader);
            this.Bands.Insert(this.Bands.IndexOf(this.Detail) + 1, this.GroupFooter);
        }

        /// <summary>
        /// Adds a line under the column to the band: the column's field value for the group, or
        /// the summary of the column's field over the group or the report.
        /// </summary>
        protected XRLabel AddTotal(Band band, XRLabel column, SummaryFunc? func, string format = null)
        {
            XRLabel total = new XRLabel { LeftF = column.LeftF, WidthF = column.WidthF };
            total.DataBindings.Add("Text", null, column.DataBindings[0].DataMember, format ?? column.DataBindings[0].FormatString);
            if (func != null)
            {
                total.Summary = new XRSummary { Func = func.Value, Running = band is GroupFooterBand ? SummaryRunning.Group : SummaryRunning.Report };
            }
            band.Controls.Add(total);
            return total;
        }

        /// <summary>
        /// Adds a custom summary under the column: each rowValue is totalled over the rows, and
        /// result turns the totals into the value shown.
        /// </summary>
        protected XRLabel AddCustomTotal(Band band, XRLabel column, Func<double[], object> result, params Func<double>[] rowValues)
        {
            XRLabel total = this.AddTotal(band, column, SummaryFunc.Custom);
            double[] totals = new double[rowValues.Length];
            total.SummaryReset += (sender, e) => Array.Clear(totals, 0, totals.Length);
            total.SummaryRowChanged += (sender, e) =>
            {
                for (int i = 0; i < rowValues.Length; i++)
                {
                    totals[i] += rowValues[i]();
                }
            };
            total.SummaryGetResult += (sender, e) =>
            {
                e.Result = result(totals);
                e.Handled = true;
            };
            return total;
        }

        /// <summary>
        /// A numeric field of the row being summarized.
        /// </summary>
        protected double CurrentValue(string field)
        {
            return Convert.ToDouble(this.GetCurrentColumnValue(field));
        }

        #endregion
    }
}
