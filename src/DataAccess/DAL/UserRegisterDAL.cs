using System.Data;
using Bralerio.AppServices.DataAccess.IDAL.VMGold.MF;
using Microsoft.Data.Sqlite;
using static Bralerio.AppServices.DataAccess.DAL.VMGold.MF.DBHelper;

namespace Bralerio.AppServices.DataAccess.DAL.VMGold.MF
{
    public class UserRegisterDAL : IUserRegisterDAL
    {
        /// <summary>
        /// Inserts the master row into IFAMast and each detail table's rows into the table of its
        /// name with the new IFAID, in one transaction.
        /// </summary>
        public bool SaveMasterDetail(DataRow masterRow, DataSet detailData)
        {
            return InTransaction(MainDB, con =>
            {
                long ifaid = InsertRow(con, "IFAMast", masterRow, new string[0], P("@LastUpdatedOn", Stamp()));
                SaveDetails(con, detailData, ifaid);
                return true;
            });
        }

        internal static void SaveDetails(SqliteConnection con, DataSet detailData, long ifaid)
        {
            if (detailData == null)
                return;
            foreach (DataTable table in detailData.Tables)
                foreach (DataRow row in table.Rows)
                    InsertRow(con, table.TableName, row, new string[0], P("@IFAID", ifaid));
        }
    }
}
