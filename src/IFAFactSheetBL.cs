/*
 * Business-layer facade for IFA fact sheet, MIS summary, auto-utility, import log and distributor
 * queries. Each data method gets an IIFAFactSheetDAL from one of three getters
 * (GetIFAFactSheetDAL, GetIFAMISSummaryDAL, GetIFAMISDetailsDAL) and passes its arguments
 * unchanged to the DAL method of the same name. The DataSet comes back without inspection. The
 * class has no fields, so calls share no state and need no set order. Each getter builds a new
 * WMDALFactory. Which getter a data method uses is fixed in its body.
 */
using System.Data;

using Bralerio.AppServices.DataAccess.DALFactory.VMGold.MF;
using Bralerio.AppServices.DataAccess.IDAL.VMGold.MF;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    public class IFAFactSheetBL
    {
        /// <summary>
        /// Builds a new WMDALFactory and asks it for GetIIFAFactSheet. GetIFAFactSheet is the only
        /// data method here that calls this getter.
        /// </summary>
        public IIFAFactSheetDAL GetIFAFactSheetDAL()
        {            
            WMDALFactory factory = new WMDALFactory();
            return factory.GetIIFAFactSheet();
        }
        /// <summary>
        /// IFAID and DistId reach the DAL unchanged. The bare throw rethrows any exception with its
        /// original stack trace. The finally block clears only the local reference, and the return
        /// value has already been computed by then.
        /// </summary>
        public DataSet GetIFAFactSheet(int IFAID, int DistId)
        {
            IIFAFactSheetDAL objDAL = null;
            try
            {
                objDAL = GetIFAFactSheetDAL();
                return objDAL.GetIFAFactSheet(IFAID, DistId);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }

        /// <summary>
        /// Asks the factory for GetIFAMISSummary. The summary, auto-utility summary and
        /// GetIFAAutoAUMRecoReport methods below all get their DAL here.
        /// </summary>
        public IIFAFactSheetDAL GetIFAMISSummaryDAL()
        {
            WMDALFactory factory = new WMDALFactory();
            return factory.GetIFAMISSummary();
        }
        public DataSet GetIFAMISSummary(string ifaids)
        {
            IIFAFactSheetDAL objDAL = null;
            try
            {
                objDAL = GetIFAMISSummaryDAL();
                return objDAL.GetIFAMISSummary(ifaids);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// RequDate is a string and is not parsed at this layer, so its format is whatever the DAL
        /// expects. ReportType is also forwarded with no check.
        /// </summary>
        public DataSet GetIFAAutoUtilitySummary(string ifaids, string RequDate, int ReportType)
        {
            IIFAFactSheetDAL objDAL = null;
            try
            {
                objDAL = GetIFAMISSummaryDAL();
                return objDAL.GetIFAAutoUtilitySummary(ifaids, RequDate, ReportType);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        public DataSet GetIFAAutoAUMRecoReport(string ifaids, string RequDate, int ReportType)
        {
            IIFAFactSheetDAL objDAL = null;
            try
            {
                objDAL = GetIFAMISSummaryDAL();
                return objDAL.GetIFAAutoAUMRecoReport(ifaids, RequDate, ReportType);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }

        /// <summary>
        /// Supplies the DAL for the details, auto-utility details, support update, import log,
        /// distributor and asset-class count methods.
        /// </summary>
        public IIFAFactSheetDAL GetIFAMISDetailsDAL()
        {
            WMDALFactory factory = new WMDALFactory();
            return factory.GetIFAMISDetails();
        }
        public DataSet GetIFAMISDetails(int type, string category, string ifaids, int MonId)
        {
            IIFAFactSheetDAL objDAL = null;
            try
            {
                objDAL = GetIFAMISDetailsDAL();
                return objDAL.GetIFAMISDetails(type, category, ifaids, MonId);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        public DataSet GetIFAAutoUtilityDetails(int type, string category, string ifaids, int MonId)
        {
            IIFAFactSheetDAL objDAL = null;
            try
            {
                objDAL = GetIFAMISDetailsDAL();
                return objDAL.GetIFAAutoUtilityDetails(type, category, ifaids, MonId);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// Returns a DAL from GetIIFAFactSheet, the same factory method GetIFAFactSheetDAL uses.
        /// The DataRow overload of this name gets its DAL from GetIFAMISDetailsDAL instead.
        /// </summary>
        public IIFAFactSheetDAL UpdateSupportDetails()
        {
            WMDALFactory factory = new WMDALFactory();
            return factory.GetIIFAFactSheet();
        }
        /// <summary>
        /// Hands the whole DataRow to the DAL by reference. The DAL decides which columns it reads.
        /// </summary>
        public DataSet UpdateSupportDetails(DataRow mRow)
        {
            IIFAFactSheetDAL objDAL = null;
            try
            {
                objDAL = GetIFAMISDetailsDAL();
                return objDAL.UpdateSupportDetails(mRow);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }

        /// <summary>
        /// Like the parameterless UpdateSupportDetails, this returns a GetIIFAFactSheet DAL. The
        /// int overload below uses GetIFAMISDetailsDAL.
        /// </summary>
        public IIFAFactSheetDAL GetIFAImportLog()
        {
            WMDALFactory factory = new WMDALFactory();
            return factory.GetIIFAFactSheet();
        }
        public DataSet GetIFAImportLog(int IFAID)
        {
            IIFAFactSheetDAL objDAL = null;
            try
            {
                objDAL = GetIFAMISDetailsDAL();
                return objDAL.GetIFAImportLog(IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }

        public DataSet GETDISTRIBUTOR(int IFAID, int DISTID)
        {
            IIFAFactSheetDAL objDAL = null;
            try
            {
                objDAL = GetIFAMISDetailsDAL();
                return objDAL.GETDISTRIBUTOR(IFAID, DISTID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }
        /// <summary>
        /// IFAID is forwarded as is, and this layer does no zero or range check.
        /// </summary>
        public DataSet GetAssetClassWiseDataCount(int IFAID)
        {
            IIFAFactSheetDAL objDAL = null;
            try
            {

                objDAL = GetIFAMISDetailsDAL();
                return objDAL.GetAssetClassWiseDataCount(IFAID);
            }
            catch
            {
                throw;
            }
            finally
            {
                objDAL = null;
            }
        }

        

    }
}
