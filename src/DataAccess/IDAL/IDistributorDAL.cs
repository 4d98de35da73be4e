/*
 * Declares the AMC, service-tax and distributor-invoice calls of DistributorBL. Where a method
 * takes DBName, that name picks the database it works on. GetServTax takes its day as a yyyy-MM-dd
 * string.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Bralerio.AppServices.DataAccess.IDAL.VMGold.MF
{
    /// <summary>
    /// The data-layer calls that DistributorBL makes.
    /// </summary>
    public interface IDistributorDAL
    {
        DataTable GetAMCMastList();
        DataTable GetAMCList();
        DataTable GetAMCMastListForGST(string DBName);
        DataTable GetServTax(string mDate);
        DataTable GetDistributorInvoices(string DBName);
        DataTable GetDistributorInvoByInvoLogID(string invoLogID, string DBName);
        void SaveIFAServiceTaxInvoiceLog(DataTable dtInfo);
        DataSet SaveMFServiceTaxInvoiceLog(DataTable dtInfo, string DBName);
        void DeleteDistributorInvoices(int STInvoLogID, string DBName);
    }
}
