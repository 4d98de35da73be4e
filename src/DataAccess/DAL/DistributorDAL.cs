/*
 * Reads the AMC, service tax and invoice tables and writes STInvoLog rows, either in the main
 * database or in the one a DBName argument names, through DBHelper.
 */
using System.Data;
using Bralerio.AppServices.DataAccess.IDAL.VMGold.MF;
using static Bralerio.AppServices.DataAccess.DAL.VMGold.MF.DBHelper;

namespace Bralerio.AppServices.DataAccess.DAL.VMGold.MF
{
    public class DistributorDAL : IDistributorDAL
    {
        public DataTable GetAMCMastList()
        {
            return GetDataTable(MainDB, "SELECT * FROM AMCMast ORDER BY AMCName");
        }

        public DataTable GetAMCList()
        {
            return GetDataTable(MainDB, "SELECT AMCID, AMCName FROM AMCMast ORDER BY AMCName");
        }

        public DataTable GetAMCMastListForGST(string DBName)
        {
            return GetDataTable(DBName, "SELECT AMCID, AMCName, GSTNumb, StateID FROM AMCMast ORDER BY AMCName");
        }

        /// <summary>The ServTaxMast row in force on mDate (yyyy-MM-dd).</summary>
        public DataTable GetServTax(string mDate)
        {
            // FromDate is compared as text, so mDate must share its yyyy-MM-dd form; the latest
            // row not after mDate wins, and no row comes back when every FromDate is later.
            return GetDataTable(MainDB, "SELECT * FROM ServTaxMast WHERE FromDate <= @mDate ORDER BY FromDate DESC LIMIT 1", P("@mDate", mDate));
        }

        public DataTable GetDistributorInvoices(string DBName)
        {
            return GetDataTable(DBName, "SELECT * FROM STInvoLog ORDER BY STInvoLogID");
        }

        public DataTable GetDistributorInvoByInvoLogID(string invoLogID, string DBName)
        {
            return GetDataTable(DBName, "SELECT * FROM STInvoLog WHERE STInvoLogID = @id", P("@id", invoLogID));
        }

        public void SaveIFAServiceTaxInvoiceLog(DataTable dtInfo)
        {
            SaveInvoiceLog(dtInfo, MainDB);
        }

        /// <summary>Saves the rows in the named database and returns them with their new ids.</summary>
        public DataSet SaveMFServiceTaxInvoiceLog(DataTable dtInfo, string DBName)
        {
            return SaveInvoiceLog(dtInfo, DBName);
        }

        private static DataSet SaveInvoiceLog(DataTable dtInfo, string dbName)
        {
            // All inserts and the read-back run on one connection inside one transaction, which
            // commits only after Load has read the new rows.
            return InTransaction(dbName, con =>
            {
                long first = 0, last = 0;
                foreach (DataRow row in dtInfo.Rows)
                {
                    last = InsertRow(con, "STInvoLog", row, new[] { "STInvoLogID" });
                    // first keeps the rowid of the first insert and last that of the latest, so
                    // three rows given 41, 42 and 43 are read back as 41 to 43. InsertRow skips
                    // STInvoLogID so the database assigns it; an empty dtInfo leaves both at 0.
                    first = first == 0 ? last : first;
                }
                return Load(Command(con, "SELECT * FROM STInvoLog WHERE STInvoLogID BETWEEN @first AND @last ORDER BY STInvoLogID", P("@first", first), P("@last", last)));
            });
        }

        public void DeleteDistributorInvoices(int STInvoLogID, string DBName)
        {
            ExecuteNonQuery(DBName, "DELETE FROM STInvoLog WHERE STInvoLogID = @id", P("@id", STInvoLogID));
        }
    }
}
