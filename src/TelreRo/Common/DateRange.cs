using System;

namespace TelreRo.Common
{
    /// <summary>
    /// The preset date ranges a report can start with.
    /// </summary>
    public enum ReportDateRange
    {
        Last3Months,
        Next30Days
    }

    /// <summary>
    /// Whether a report looks back at what was done or ahead at what is due.
    /// </summary>
    public enum DateRangeType
    {
        Past,
        Future
    }

    /// <summary>
    /// A range of dates, from a preset counted from today.
    /// </summary>
    public class DateRange
    {
        public DateRange(ReportDateRange range)
        {
            DateTime today = DateTime.Today;
            switch (range)
            {
                case ReportDateRange.Last3Months:
                    this.BeginDate = today.AddMonths(-3);
                    this.EndDate = today;
                    break;
                case ReportDateRange.Next30Days:
                    this.BeginDate = today;
                    this.EndDate = today.AddDays(30);
                    break;
            }
        }

        public DateTime BeginDate { get; }

        public DateTime EndDate { get; }
    }
}
