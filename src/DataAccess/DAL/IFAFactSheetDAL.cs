/*
 * Builds report SQL from shared fragments and runs it through DBHelper on the main database.
 * Queries holding several SELECT statements come back as one DataSet with one table per statement,
 * which DBHelper.Load names Table, Table1 and so on. Report chooses between the detail and the
 * grouped form of a query, and InIFAIDs and InMonth supply the advisor-list and month filters.
 */
using System.Data;
using Bralerio.AppServices.DataAccess.IDAL.VMGold.MF;
using Microsoft.Data.Sqlite;
using static Bralerio.AppServices.DataAccess.DAL.VMGold.MF.DBHelper;

namespace Bralerio.AppServices.DataAccess.DAL.VMGold.MF
{
    /// <summary>
    /// Fact sheet, MIS and auto-utility reports. A report's type 1 gives the detail rows, any other
    /// type the totals; MonId is a month as yyyyMM (0: all); ifaids is a list such as "1,2,3".
    /// </summary>
    public class IFAFactSheetDAL : IIFAFactSheetDAL
    {
        /// <summary>
        /// Wraps the list in commas and looks for ',IFAID,' inside it: for "1,2,3", IFAID 2 matches
        /// and IFAID 12 does not. The list must have no spaces, since "1, 2" holds ", 2," and not
        /// ",2,". The spaces around the fragment keep it apart from the SQL joined on both sides.
        /// </summary>
        private const string InIFAIDs = " ',' || @ifaids || ',' LIKE '%,' || IFAID || ',%' ";
        /// <summary>
        /// {0} is the date column; strftime('%Y%m') turns a yyyy-MM-dd date into year times 100
        /// plus month, so month 3 of year Y gives Y*100+3, and a value strftime cannot read gives
        /// NULL, which matches only when MonId is 0.
        /// </summary>
        private const string InMonth = " (@MonId = 0 OR CAST(strftime('%Y%m', {0}) AS INTEGER) = @MonId) ";

        private static DataSet Report(int type, string from, string groupBy, string totals, params SqliteParameter[] ps)
        {
            // from must begin with FROM; type 1 gives "SELECT * FROM ...", and any other type
            // gives "SELECT groupBy, totals FROM ... GROUP BY groupBy".
            return GetDataSet(MainDB, type == 1 ? "SELECT * " + from : "SELECT " + groupBy + ", " + totals + " " + from + " GROUP BY " + groupBy, ps);
        }

        public DataSet GetIFAFactSheet(int IFAID, int DistId)
        {
            // Three result sets come back: the advisor, its distributor logins, and its AUM totals
            // by source and asset class; DistId 0 takes every distributor.
            return GetDataSet(MainDB, @"SELECT * FROM IFAMast WHERE IFAID = @IFAID;
                SELECT * FROM IFADistMast WHERE IFAID = @IFAID AND (@DistId = 0 OR DistID = @DistId);
                SELECT Source, AssetClass, COUNT(*) Folios, SUM(Units) Units, SUM(AUM) AUM FROM AUMData
                WHERE IFAID = @IFAID AND (@DistId = 0 OR DistID = @DistId) GROUP BY Source, AssetClass;",
                P("@IFAID", IFAID), P("@DistId", DistId));
        }

        public DataSet GetIFAMISSummary(string ifaids)
        {
            return GetDataSet(MainDB, @"SELECT IFAID, Source, COUNT(*) Folios, SUM(Units) Units, SUM(AUM) AUM FROM AUMData WHERE" + InIFAIDs + @"GROUP BY IFAID, Source;
                SELECT IFAID, Flag, COUNT(*) Requests, SUM(IFNULL(MismatchCount, 0)) Mismatches FROM AutoAUMLog WHERE" + InIFAIDs + @"GROUP BY IFAID, Flag;
                SELECT IFAID, Status, COUNT(*) Folios FROM AutoReconLog WHERE" + InIFAIDs + "GROUP BY IFAID, Status;", P("@ifaids", ifaids));
        }

        /// <summary>AUMData of the advisors in the month; category is an AssetClass (empty: all).</summary>
        public DataSet GetIFAMISDetails(int type, string category, string ifaids, int MonId)
        {
            return Report(type, "FROM AUMData WHERE" + InIFAIDs + "AND (IFNULL(@category, '') = '' OR AssetClass = @category) AND" + string.Format(InMonth, "AUMDate"),
                "IFAID, AssetClass", "COUNT(*) Folios, SUM(Units) Units, SUM(AUM) AUM", P("@ifaids", ifaids), P("@category", category), P("@MonId", MonId));
        }

        /// <summary>AutoAUMLog requests of the advisors in the month; category is a Flag (empty: all).</summary>
        public DataSet GetIFAAutoUtilityDetails(int type, string category, string ifaids, int MonId)
        {
            return Report(type, "FROM AutoAUMLog WHERE" + InIFAIDs + "AND (IFNULL(@category, '') = '' OR Flag = @category) AND" + string.Format(InMonth, "RequDate"),
                "IFAID, Flag", "COUNT(*) Requests", P("@ifaids", ifaids), P("@category", category), P("@MonId", MonId));
        }

        public DataSet GetIFAAutoUtilitySummary(string ifaids, string RequDate, int ReportType)
        {
            return Report(ReportType, "FROM AutoAUMLog WHERE" + InIFAIDs + "AND RequDate = @RequDate",
                "IFAID, Flag, ProcessStatus", "COUNT(*) Requests", P("@ifaids", ifaids), P("@RequDate", RequDate));
        }

        /// <summary>The folios (AutoReconLog) of the AUM requests made on RequDate.</summary>
        public DataSet GetIFAAutoAUMRecoReport(string ifaids, string RequDate, int ReportType)
        {
            return Report(ReportType, "FROM AutoReconLog WHERE" + InIFAIDs + "AND AutoRefID IN (SELECT AutoAUMID FROM AutoAUMLog WHERE Flag = 'A' AND RequDate = @RequDate)",
                "IFAID, Status", "COUNT(*) Folios", P("@ifaids", ifaids), P("@RequDate", RequDate));
        }

        /// <summary>Writes the advisor's IFASupport row and returns it as saved.</summary>
        public DataSet UpdateSupportDetails(DataRow mRow)
        {
            // INSERT OR REPLACE deletes any row that conflicts on a unique key and writes the new
            // one in its place, and the SELECT in the same command returns the stored row.
            return GetDataSet(MainDB, @"INSERT OR REPLACE INTO IFASupport (IFAID, SupportName, SupportEmail, SupportMobile) VALUES (@IFAID, @SupportName, @SupportEmail, @SupportMobile);
                SELECT * FROM IFASupport WHERE IFAID = @IFAID;", P("@IFAID", mRow["IFAID"]), P("@SupportName", mRow["SupportName"]),
                P("@SupportEmail", mRow["SupportEmail"]), P("@SupportMobile", mRow["SupportMobile"]));
        }

        public DataSet GetIFAImportLog(int IFAID)
        {
            return GetDataSet(MainDB, "SELECT * FROM ImportLog WHERE IFAID = @IFAID ORDER BY ImportDate DESC, ImportLogID DESC", P("@IFAID", IFAID));
        }

        public DataSet GETDISTRIBUTOR(int IFAID, int DISTID)
        {
            return GetDataSet(MainDB, "SELECT * FROM IFADistMast WHERE IFAID = @IFAID AND (@DistID = 0 OR DistID = @DistID) ORDER BY DistID, RegiID",
                P("@IFAID", IFAID), P("@DistID", DISTID));
        }

        public DataSet GetAssetClassWiseDataCount(int IFAID)
        {
            return GetDataSet(MainDB, "SELECT AssetClass, COUNT(*) DataCount FROM AUMData WHERE IFAID = @IFAID GROUP BY AssetClass ORDER BY AssetClass", P("@IFAID", IFAID));
        }
    }
}
