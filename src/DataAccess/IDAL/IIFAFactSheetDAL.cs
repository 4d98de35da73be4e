/*
 * Declares the fact-sheet, MIS, auto-utility and reconciliation report reads behind
 * IFAFactSheetBL.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Bralerio.AppServices.DataAccess.IDAL.VMGold.MF
{
    /// <summary>
    /// The data-layer calls that IFAFactSheetBL makes.
    /// </summary>
    public interface IIFAFactSheetDAL
    {
        /// <summary>
        /// DistId 0 spans all of the advisor's distributors, while a real DistId limits the figures
        /// to that distributor.
        /// </summary>
        System.Data.DataSet GetIFAFactSheet(int IFAID, int DistId);
        /// <summary>
        /// ifaids is a comma-separated list such as "1,12", and only the advisors named in it are
        /// counted.
        /// </summary>
        System.Data.DataSet GetIFAMISSummary(string ifaids);
        System.Data.DataSet GetIFAAutoUtilitySummary(string ifaids, string RequDate, int ReportType);
        System.Data.DataSet GetIFAAutoAUMRecoReport(string ifaids, string RequDate, int ReportType);
        System.Data.DataSet GetIFAMISDetails(int type, string category, string ifaids, int MonId);
        System.Data.DataSet GetIFAAutoUtilityDetails(int type, string category, string ifaids, int MonId);
        System.Data.DataSet UpdateSupportDetails(System.Data.DataRow mRow);
        System.Data.DataSet GetIFAImportLog(int IFAID);
        System.Data.DataSet GETDISTRIBUTOR(int IFAID, int DISTID);
        System.Data.DataSet GetAssetClassWiseDataCount(int IFAID);
    }
}
