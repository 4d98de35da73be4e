using System;
using Bralerio.AppServices.DataAccess.IDAL.VMGold.MF;
using static Bralerio.AppServices.DataAccess.DAL.VMGold.MF.DBHelper;

namespace Bralerio.AppServices.DataAccess.DAL.VMGold.MF
{
    public class checklicenseDAL : IIchecklicense
    {
        /// <summary>The licence held in LicenseMast for the domain, as stored ("" when none).</summary>
        public string GetDecryptLicense(string domainName)
        {
            return Convert.ToString(ExecuteScalar(MainDB, "SELECT License FROM LicenseMast WHERE DomainName = @DomainName", P("@DomainName", domainName)));
        }

        /// <summary>The IFAID of the UserMast row with this e-mail and password ("" when none).</summary>
        public string GetIFAID(string ID, string Pass)
        {
            return Convert.ToString(ExecuteScalar(MainDB, "SELECT IFAID FROM UserMast WHERE EmailID = @ID AND Password = @Pass", P("@ID", ID), P("@Pass", Pass)));
        }

        /// <summary>The count of the advisor's licences not expired.</summary>
        public int GetCheckLicense(int GetIFAID)
        {
            return Convert.ToInt32(ExecuteScalar(MainDB, "SELECT COUNT(*) FROM LicenseMast WHERE IFAID = @IFAID AND ExpiryDate >= date('now', 'localtime')", P("@IFAID", GetIFAID)));
        }
    }
}
