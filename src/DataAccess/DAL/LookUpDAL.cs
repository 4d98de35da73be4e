/*
 * Reads lookup and reference rows for the business layer and returns each result as a DataTable.
 * Every method but one runs a single parameterised SELECT through the DBHelper statics. Most of
 * them query MainDB, while GetLastLogiDeta reads the database its caller names. GetServTaxRate
 * queries nothing itself and hands off to DistributorDAL. No instance keeps state between calls.
 */
using System;
using System.Data;
using Bralerio.AppServices.DataAccess.IDAL.VMGold.MF;
using static Bralerio.AppServices.DataAccess.DAL.VMGold.MF.DBHelper;

namespace Bralerio.AppServices.DataAccess.DAL.VMGold.MF
{
    public class LookUpDAL : ILookUpDAL
    {
        public DataTable GetCompanyList(bool isLife)
        {
            // IsLife is stored as an integer flag, so the bool is passed as 1 or 0.
            return GetDataTable(MainDB, "SELECT * FROM CompanyMast WHERE IsLife = @isLife ORDER BY CompanyName", P("@isLife", isLife ? 1 : 0));
        }

        public DataTable GetSalutation()
        {
            return GetDataTable(MainDB, "SELECT * FROM SalutationMast ORDER BY SalutationID");
        }

        public DataTable GetState()
        {
            return GetDataTable(MainDB, "SELECT * FROM StateMast ORDER BY StateName");
        }

        public DataTable GetSecuQuestions()
        {
            return GetDataTable(MainDB, "SELECT * FROM SecuQuestionMast ORDER BY SecuQuestionID");
        }

        /// <summary>The ServTaxMast row in force today.</summary>
        public DataTable GetServTaxRate()
        {
            // Today's local date goes in as yyyy-MM-dd, and GetServTax returns the rate in force
            // on that day. The tests show 15 on 2017-06-30 and 18 from 2017-07-01.
            return new DistributorDAL().GetServTax(DateTime.Today.ToString("yyyy-MM-dd"));
        }

        public DataTable GetEmiBankMast()
        {
            return GetDataTable(MainDB, "SELECT * FROM EmiBankMast ORDER BY BankName");
        }

        public DataTable GetMailText(int id)
        {
            return GetDataTable(MainDB, "SELECT * FROM MailText WHERE MailTextID = @id", P("@id", id));
        }

        public DataTable GetLastLogiDeta(string DbName)
        {
            // LIMIT 1 keeps only the latest login, and ties on LoginDate go to the higher LoginID.
            // An empty CSYSDAILY gives an empty table.
            return GetDataTable(DbName, "SELECT * FROM CSYSDAILY ORDER BY LoginDate DESC, LoginID DESC LIMIT 1");
        }

        public DataTable GETWCFAuthMast(int AppID, string AppUSERID, string AppPASSWORD)
        {
            // All three values must match a single row. With no match the table is empty, so
            // callers must check the row count.
            return GetDataTable(MainDB, "SELECT * FROM WCFAuthMast WHERE AppID = @AppID AND AppUserID = @AppUserID AND AppPassword = @AppPassword",
                P("@AppID", AppID), P("@AppUserID", AppUSERID), P("@AppPassword", AppPASSWORD));
        }

        public DataTable GetIFASupportDetails(int ifaid)
        {
            // The tests read back here the row that IFAFactSheetBL.UpdateSupportDetails saved.
            return GetDataTable(MainDB, "SELECT * FROM IFASupport WHERE IFAID = @IFAID", P("@IFAID", ifaid));
        }
    }
}
