/*
 * Maps the FUELLOGBUSINESSPERSONALSUMMARY view as a business entity and exposes named where
 * parameters for the columns it can be filtered on.
 */
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.VehicleManager.BLL
{
    /// <summary>
    /// The FUELLOGBUSINESSPERSONALSUMMARY view: each fill-up's distance with its ISBUSINESS flag.
    /// </summary>
    public class FUELLOGBUSINESSPERSONALSUMMARY : BusinessEntity
    {
        private WhereClause where;

        public FUELLOGBUSINESSPERSONALSUMMARY()
        {
            this.QuerySource = "FUELLOGBUSINESSPERSONALSUMMARY";
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        public WhereClause Where
        {
            // The where clause is created on first use, so its four parameters are added to the
            // query only once, however often Where is read.
            get { return this.where ?? (this.where = new WhereClause(this.Query)); }
        }

        public class WhereClause
        {
            public readonly WhereParameter FILLUPDATE;
            public readonly WhereParameter ODOMETERUNIT;
            public readonly WhereParameter VEHICLESTATUS;
            public readonly WhereParameter VEHICLEID;

            public WhereClause(DynamicQuery query)
            {
                // Each parameter is registered on the query that is passed in; a caller sets only
                // the ones it needs, such as a FILLUPDATE range, a single VEHICLEID or an
                // ODOMETERUNIT.
                this.FILLUPDATE = query.AddWhereParameter("FILLUPDATE");
                this.ODOMETERUNIT = query.AddWhereParameter("ODOMETERUNIT");
                this.VEHICLESTATUS = query.AddWhereParameter("VEHICLESTATUS");
                this.VEHICLEID = query.AddWhereParameter("VEHICLEID");
            }
        }
    }
}
