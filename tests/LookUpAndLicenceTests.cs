/*
 * Integration tests for LookUpBL, UserRegisterBL and checklicenseBL against the fresh per-test
 * SQLite databases from TestDb. Reference tables are seeded directly with Sql and read back
 * through the lookup methods. The last test registers advisors through the business layer and then
 * signs in and checks licences against those records.
 */
using System.Data;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Microsoft.Data.Sqlite;
using Xunit;

namespace VMGold.MF.Tests
{
    public class LookUpAndLicenceTests : TestDb
    {
        [Fact]
        public void ReferenceLookups()
        {
            // The third CompanyMast value splits the companies: 1 is returned for
            // GetCompanyList(true) and 0 for false.
            Sql(@"INSERT INTO CompanyMast VALUES (1, 'Life Co', 1), (2, 'General Co', 0);
                  INSERT INTO SalutationMast VALUES (1, 'Mr');  INSERT INTO StateMast VALUES (1, 'Goa');
                  INSERT INTO SecuQuestionMast VALUES (1, 'Pet?'); INSERT INTO EmiBankMast VALUES (1, 'Bank A');
                  INSERT INTO MailText VALUES (7, 'Hello', 'Body'), (8, 'Other', 'x');
                  INSERT INTO ServTaxMast VALUES (1, '2017-07-01', 18), (2, '2999-01-01', 20);");
            LookUpBL bl = new LookUpBL();
            DataTable life = bl.GetCompanyList(true);
            Assert.Equal("Life Co", One(life)["CompanyName"]);
            Assert.Equal("General Co", One(bl.GetCompanyList(false))["CompanyName"]);
            Assert.Equal("Mr", bl.GetSalutation().Rows[0]["Salutation"]);
            Assert.Equal("Goa", bl.GetState().Rows[0]["StateName"]);
            Assert.Equal("Pet?", bl.GetSecuQuestions().Rows[0]["SecuQuestion"]);
            Assert.Equal("Bank A", bl.GetEmiBankMast().Rows[0]["BankName"]);
            Assert.Equal("Hello", One(bl.GetMailText(7))["Subject"]);
            // Only the 18 rate is returned; the 20 rate dated 2999 is not.
            Assert.Equal(18.0, One(bl.GetServTaxRate())["ServTaxRate"]);
        }

        [Fact]
        public void SignInCheckMatchesAllThreeCredentials()
        {
            Sql("INSERT INTO WCFAuthMast VALUES (3, 'app', 'secret')");
            LookUpBL bl = new LookUpBL();
            Assert.Single(bl.GETWCFAuthMast(3, "app", "secret").Rows);
            // A wrong secret with the right id and name returns no rows.
            Assert.Empty(bl.GETWCFAuthMast(3, "app", "wrong").Rows);
        }

        [Fact]
        public void LastLoginOfNamedDatabase_AndMissingDatabaseRaises()
        {
            // CreateDb makes a second database file, IFA12, from the same schema beside VMGold.
            CreateDb("IFA12");
            Sql("INSERT INTO CSYSDAILY VALUES (1, 'u1', '2026-01-02'), (2, 'u2', '2026-03-04'), (3, 'u3', '2026-02-01')", "IFA12");
            // u2 has the latest date, not the highest id, which belongs to u3.
            Assert.Equal("u2", One(new LookUpBL().GetLastLogiDeta("IFA12"))["UserID"]);
            // A database name with no file raises SqliteException instead of returning an empty
            // table.
            Assert.Throws<SqliteException>(() => new LookUpBL().GetLastLogiDeta("NoSuchDb"));
        }

        [Fact]
        public void RegisterThenSignInAndLicenceRefused()
        {
            Assert.True(new UserRegisterBL().SaveMasterDetail(Table("IFAMast", "IFAName,DomainName", "Asha", "Asha.example").Rows[0], Set(Table("UserMast", "EmailID,Password", "asha@x.in", "pw1"))));
            Assert.True(new UserRegisterBL().SaveMasterDetail(Table("IFAMast", "IFAName,DomainName", "Ravi", "Ravi.example").Rows[0], Set(Table("UserMast", "EmailID,Password", "ravi@x.in", "pw2"))));
            checklicenseBL licence = new checklicenseBL();
            // In an empty database the second registration gets IFAID 2, and GetIFAID returns it
            // as a string.
            Assert.Equal("2", licence.GetIFAID("ravi@x.in", "pw2"));
            Assert.Equal("", licence.GetIFAID("ravi@x.in", "wrong"));
            // Neither advisor has licence data, so the check returns 0 and decryption returns an
            // empty string.
            Assert.Equal(0, licence.GetCheckLicense(2));
            Assert.Equal("", licence.GetDecryptLicense("Ravi.example"));
        }
    }
}
