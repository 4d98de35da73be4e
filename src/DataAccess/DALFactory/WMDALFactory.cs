/*
 * Maps each data-layer interface to its concrete class, with no caching, so no two callers share a
 * DAL object. GetIIFAFactSheet, GetIFAMISSummary and GetIFAMISDetails each return a plain
 * IFAFactSheetDAL. A caller gets the same full interface from any of the three, whatever the
 * method name suggests.
 */
using Bralerio.AppServices.DataAccess.DAL.VMGold.MF;
using Bralerio.AppServices.DataAccess.IDAL.VMGold.MF;

namespace Bralerio.AppServices.DataAccess.DALFactory.VMGold.MF
{
    /// <summary>
    /// Hands the business classes their data-layer objects: a new one on every call.
    /// </summary>
    public class WMDALFactory
    {
        public ILookUpDAL GetLookupDAL()
        {
            return new LookUpDAL();
        }

        public IUserRegisterDAL GetUserRegistrationDAL()
        {
            return new UserRegisterDAL();
        }

        public IIchecklicense GetIchecklicense()
        {
            return new checklicenseDAL();
        }

        public IDistributorDAL GetIDistributor()
        {
            return new DistributorDAL();
        }

        public IIFAFactSheetDAL GetIIFAFactSheet()
        {
            return new IFAFactSheetDAL();
        }

        public IIFAFactSheetDAL GetIFAMISSummary()
        {
            return new IFAFactSheetDAL();
        }

        public IIFAFactSheetDAL GetIFAMISDetails()
        {
            return new IFAFactSheetDAL();
        }

        public IIFAMastDAL GetIFAMast()
        {
            return new IFAMastDAL();
        }

        public IAutoSubsMastDAL GetAutoSubsMast()
        {
            return new AutoSubsMastDAL();
        }
    }
}
