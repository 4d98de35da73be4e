/*
 * Declares the lookup reads that LookUpDAL implements, and each returns a DataTable.
 * GetLastLogiDeta takes a database name, and GETWCFAuthMast takes the credentials it must match.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Bralerio.AppServices.DataAccess.IDAL.VMGold.MF
{
    /// <summary>
    /// The data-layer calls that LookUpBL makes.
    /// </summary>
    public interface ILookUpDAL
    {
        DataTable GetCompanyList(bool isLife);
        DataTable GetSalutation();
        DataTable GetState();
        DataTable GetSecuQuestions();
        DataTable GetServTaxRate();
        DataTable GetEmiBankMast();
        DataTable GetMailText(int id);
        DataTable GetLastLogiDeta(string DbName);
        DataTable GETWCFAuthMast(int AppID, string AppUSERID, string AppPASSWORD);
        DataTable GetIFASupportDetails(int ifaid);
    }
}
