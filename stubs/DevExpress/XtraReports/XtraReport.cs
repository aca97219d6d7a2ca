// Plain stand-in for the DevExpress XtraReports engine (a renderer): CreateDocument renders the
// rows of the data source as pages of text lines into PrintingSystem.Document.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : IDisposable
    {
        /// <summary>
        /// The height of a printed line and the width of a character, in hundredths of an inch.
        /// </summary>
        public const int LineHeight = 25;
        public const int CharWidth = 8;

        private List<DataRow> reportRows;

        public object DataSource { get; set; }

        public string DataMember { get; set; }

        public List<Band> Bands { get; } = new List<Band>();

        public PaperKind PaperKind { get; set; } = PaperKind.Letter;

        public int PageWidth { get; set; } = 850;

        public int PageHeight { get; set; } = 1100;

        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);

        public PrintingSystem PrintingSystem { get; } = new PrintingSystem();

        internal DataRow CurrentRow { get; set; }

        /// <summary>
        /// The value of a field in the row being summarized, for custom summaries.
        /// </summary>
        public object GetCurrentColumnValue(string fieldName)
        {
            return this.CurrentRow[fieldName];
        }

        /// <summary>
        /// Orders the rows by the group fields, then the detail sort fields (keeping the source
        /// order among equal rows), and writes the bands: the report header, each group's header,
        /// detail rows and footer, then the report footer, with the page header and footer on
        /// every page. A group footer whose PageBreak is AfterBand starts a new page.
        /// </summary>
        public void CreateDocument(bool buildPagesInBackground)
        {
            GroupHeaderBand groupHeader = this.Bands.OfType<GroupHeaderBand>().FirstOrDefault();
            GroupFooterBand groupFooter = this.Bands.OfType<GroupFooterBand>().FirstOrDefault();
            DetailBand detail = this.Bands.OfType<DetailBand>().FirstOrDefault();
            List<string> groupFields = groupHeader?.GroupFields.Select(f => f.FieldName).ToList() ?? new List<string>();
            IEnumerable<string> orderFields = groupFields.Concat(detail?.SortFields.Select(f => f.FieldName) ?? new string[0]);

            IEnumerable<DataRow> rows = this.GetSourceRows();
            foreach (string field in orderFields)
            {
                rows = rows is IOrderedEnumerable<DataRow> ordered
                    ? ordered.ThenBy(r => r[field], ValueComparer.Instance)
                    : rows.OrderBy(r => r[field], ValueComparer.Instance);
            }
            this.reportRows = rows.ToList();

            PageWriter writer = new PageWriter(this, this.RenderBand(this.Bands.OfType<PageHeaderBand>().FirstOrDefault(), null, null), this.RenderBand(this.Bands.OfType<PageFooterBand>().FirstOrDefault(), null, null));
            writer.Write(this.RenderBand(this.Bands.OfType<ReportHeaderBand>().FirstOrDefault(), this.reportRows.FirstOrDefault(), this.reportRows));
            int start = 0;
            while (start < this.reportRows.Count)
            {
                DataRow first = this.reportRows[start];
                List<DataRow> group = this.reportRows.Skip(start).TakeWhile(r => groupFields.All(f => ValueComparer.Instance.Compare(r[f], first[f]) == 0)).ToList();
                start += group.Count;

                writer.Write(this.RenderBand(groupHeader, first, group));
                foreach (DataRow row in group)
                {
                    writer.Write(this.RenderBand(detail, row, group));
                }
                writer.Write(this.RenderBand(groupFooter, group.Last(), group));
                writer.BreakPending |= groupFooter?.PageBreak == PageBreak.AfterBand;
            }
            writer.Write(this.RenderBand(this.Bands.OfType<ReportFooterBand>().FirstOrDefault(), this.reportRows.LastOrDefault(), this.reportRows));

            this.PrintingSystem.PageSettings.PaperKind = this.PaperKind;
            this.PrintingSystem.Document = new Document(writer.Finish());
        }

        public void Dispose()
        {
        }

        private IEnumerable<DataRow> GetSourceRows()
        {
            if (this.DataSource is DataView view)
            {
                return view.Cast<DataRowView>().Select(r => r.Row).ToList();
            }
            DataTable table = this.DataSource as DataTable;
            return table == null ? new List<DataRow>() : table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToList();
        }

        /// <summary>
        /// Renders a band's labels as lines: a label's TopF picks its line, LeftF and WidthF its
        /// columns.
        /// </summary>
        private List<string> RenderBand(Band band, DataRow row, IList<DataRow> groupRows)
        {
            List<string> lines = new List<string>();
            if (band == null || !band.Visible)
            {
                return lines;
            }
            foreach (XRLabel label in band.Controls)
            {
                int lineIndex = (int)(label.TopF / LineHeight);
                while (lines.Count <= lineIndex)
                {
                    lines.Add(string.Empty);
                }
                int column = (int)(label.LeftF / CharWidth);
                string text = label.GetText(this, row, groupRows, this.reportRows);
                text = text.Substring(0, Math.Min(text.Length, Math.Max(0, (int)(label.WidthF / CharWidth) - 1)));
                lines[lineIndex] = lines[lineIndex].PadRight(column).Substring(0, column) + text;
            }
            return lines;
        }

        /// <summary>
        /// Fills pages of the height the page size and margins leave, each with the page header on
        /// top and the page footer at its foot.
        /// </summary>
        private class PageWriter
        {
            private readonly List<string> pageHeader;
            private readonly List<string> pageFooter;
            private readonly int bodyLines;
            private readonly List<Page> pages = new List<Page>();
            private List<string> current;

            public PageWriter(XtraReport report, List<string> pageHeader, List<string> pageFooter)
            {
                this.pageHeader = pageHeader;
                this.pageFooter = pageFooter;
                int pageLines = (report.PageHeight - report.Margins.Top - report.Margins.Bottom) / LineHeight;
                this.bodyLines = Math.Max(pageHeader.Count + 1, pageLines - pageFooter.Count);
            }

            public bool BreakPending { get; set; }

            public void Write(List<string> lines)
            {
                foreach (string line in lines)
                {
                    if (this.current == null || this.BreakPending || this.current.Count >= this.bodyLines)
                    {
                        this.NewPage();
                    }
                    this.current.Add(line);
                }
            }

            public List<Page> Finish()
            {
                if (this.current == null)
                {
                    this.NewPage();
                }
                this.ClosePage();
                return this.pages;
            }

            private void NewPage()
            {
                if (this.current != null)
                {
                    this.ClosePage();
                }
                this.BreakPending = false;
                this.current = new List<string>(this.pageHeader);
            }

            private void ClosePage()
            {
                while (this.current.Count < this.bodyLines)
                {
                    this.current.Add(string.Empty);
                }
                this.current.AddRange(this.pageFooter);
                this.pages.Add(new Page(this.current));
            }
        }

        /// <summary>
        /// Orders field values: empty ones first, then by their own comparison.
        /// </summary>
        private class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();

            public int Compare(object x, object y)
            {
                bool xEmpty = x == null || x == DBNull.Value, yEmpty = y == null || y == DBNull.Value;
                return xEmpty || yEmpty ? yEmpty.CompareTo(xEmpty) : Comparer.Default.Compare(x, y);
            }
        }
    }
}
