/*
 * Runs the business layer end to end on a local SQLite file: it registers an advisor, reads back
 * its IFAID, checks the licence with that IFAID and lists the states, so each step depends on the
 * one before.
 */
using System;
using System.Data;
using System.IO;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Microsoft.Data.Sqlite;

// Registers an advisor, signs in, checks the licence and prints a lookup, through the business
// classes, on the VMGold.db in the VMGOLD_DATA folder (made from the schema where none is there).
string folder = Environment.GetEnvironmentVariable("VMGOLD_DATA");
string path = Path.Combine(string.IsNullOrEmpty(folder) ? "." : folder, "VMGold.db");
// The schema script runs only for a new file, and the two appended states give the lookup at the
// end rows to print.
if (!File.Exists(path))
{
    using SqliteConnection con = new SqliteConnection("Data Source=" + path);
    con.Open();
    SqliteCommand create = con.CreateCommand();
    create.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "VMGold.sql"))
        + "INSERT INTO StateMast (StateName) VALUES ('Goa'), ('Kerala');";
    create.ExecuteNonQuery();
}

// Ticks changes on each run, so every run registers a new address instead of meeting the one saved
// before.
string email = "advisor" + DateTime.Now.Ticks + "@example.in";
DataTable master = new DataTable("IFAMast");
master.Columns.Add("IFAName");
master.Columns.Add("EmailID");
DataTable user = new DataTable("UserMast");
user.Columns.Add("EmailID");
user.Columns.Add("Password");
user.Rows.Add(email, "secret");
DataSet detail = new DataSet();
detail.Tables.Add(user);
new UserRegisterBL().SaveMasterDetail(master.Rows.Add("Asha Advisors", email), detail);

checklicenseBL licence = new checklicenseBL();
string ifaid = licence.GetIFAID(email, "secret");
Console.WriteLine("Registered " + email + " as IFAID " + ifaid);
// int.Parse throws on text that is not a whole number, so the licence check needs GetIFAID to
// return a numeric IFAID.
Console.WriteLine(licence.GetCheckLicense(int.Parse(ifaid)) > 0 ? "Licence in force" : "Licence refused: no licence in force for IFAID " + ifaid);

Console.WriteLine("States:");
foreach (DataRow row in new LookUpBL().GetState().Rows)
    Console.WriteLine("  " + row["StateID"] + " " + row["StateName"]);
