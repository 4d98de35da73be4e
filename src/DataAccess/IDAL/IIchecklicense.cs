using System;
using System.Collections.Generic;
using System.Data;

namespace Bralerio.AppServices.DataAccess.IDAL.VMGold.MF
{
    /// <summary>
    /// The data-layer calls that checklicenseBL makes.
    /// </summary>
    public interface IIchecklicense
    {
        string GetDecryptLicense(string domainName);
        string GetIFAID(string ID, string Pass);
        int GetCheckLicense(int GetIFAID);
    }
}
