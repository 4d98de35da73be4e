using System;
using System.Collections.Generic;
using System.Data;
using Bralerio.AppServices.DataAccess.IDAL.VMGold.MF;
using static Bralerio.AppServices.DataAccess.DAL.VMGold.MF.DBHelper;

namespace Bralerio.AppServices.DataAccess.DAL.VMGold.MF
{
    public class DistributorDAL : IDistributorDAL
    {
        public DataTable GetAMCMastList()
        {
            throw new NotImplementedException();
        }

        public DataTable GetAMCList()
        {
            throw new NotImplementedException();
        }

        public DataTable GetAMCMastListForGST(string DBName)
        {
            throw new NotImplementedException();
        }

        public DataTable GetServTax(string mDate)
        {
            throw new NotImplementedException();
        }

        public DataTable GetDistributorInvoices(string DBName)
        {
            throw new NotImplementedException();
        }

        public DataTable GetDistributorInvoByInvoLogID(string invoLogID, string DBName)
        {
            throw new NotImplementedException();
        }

        public void SaveIFAServiceTaxInvoiceLog(DataTable dtInfo)
        {
            throw new NotImplementedException();
        }

        public DataSet SaveMFServiceTaxInvoiceLog(DataTable dtInfo, string DBName)
        {
            throw new NotImplementedException();
        }

        public void DeleteDistributorInvoices(int STInvoLogID, string DBName)
        {
            throw new NotImplementedException();
        }
    }
}
