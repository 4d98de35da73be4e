using System;
using System.Collections.Generic;
using System.Data;
using Bralerio.AppServices.DataAccess.IDAL.VMGold.MF;
using static Bralerio.AppServices.DataAccess.DAL.VMGold.MF.DBHelper;

namespace Bralerio.AppServices.DataAccess.DAL.VMGold.MF
{
    public class IFAFactSheetDAL : IIFAFactSheetDAL
    {
        public System.Data.DataSet GetIFAFactSheet(int IFAID, int DistId)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetIFAMISSummary(string ifaids)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetIFAAutoUtilitySummary(string ifaids, string RequDate, int ReportType)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetIFAAutoAUMRecoReport(string ifaids, string RequDate, int ReportType)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetIFAMISDetails(int type, string category, string ifaids, int MonId)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetIFAAutoUtilityDetails(int type, string category, string ifaids, int MonId)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet UpdateSupportDetails(System.Data.DataRow mRow)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetIFAImportLog(int IFAID)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GETDISTRIBUTOR(int IFAID, int DISTID)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetAssetClassWiseDataCount(int IFAID)
        {
            throw new NotImplementedException();
        }
    }
}
