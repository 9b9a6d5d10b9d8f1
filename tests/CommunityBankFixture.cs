/*
 * Builds the shared SQLite database the tests query: it recreates CommunityBank.db, runs the
 * schema script, then adds rows through one parameterized helper. The values trace to the totals
 * the tests expect. North's unpaid outbound base prices add to 1000 + 500 + 50 = 1550, and its
 * unpaid inbound ones to 300 + 40 = 340. xUnit builds this fixture once for the whole
 * CommunityBank collection.
 */
using System;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// A fresh CommunityBank.db in the working directory, where the connection string looks for
    /// it: two business units, and for each rule of the dashboards a row it keeps and a row it drops.
    /// </summary>
    public class CommunityBankFixture
    {
        /// <summary>
        /// Both dates are fixed once, when the type loads, and cut to midnight. Per the tests, a
        /// due date 30 days back counts as expired and one 30 days ahead does not.
        /// </summary>
        public static readonly DateTime Past = DateTime.Now.AddDays(-30).Date;
        public static readonly DateTime Future = DateTime.Now.AddDays(30).Date;

        public CommunityBankFixture()
        {
            DbProviderFactories.RegisterFactory("System.Data.SQLite", SQLiteFactory.Instance);
            // Deleting first makes each run start from the schema script alone, with no tables or
            // rows left over. File.Delete does not throw when the file is absent.
            File.Delete("CommunityBank.db");
            using (var connection = new SQLiteConnection("data source=CommunityBank.db"))
            {
                connection.Open();
                // The schema script is read from the test output folder, while the database file
                // is created relative to the working directory.
                using (var schema = new SQLiteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "CommunityBank.sql")), connection))
                {
                    schema.ExecuteNonQuery();
                }

                Insert(connection, "Domain (ID, Name)", 1, "Main");
                // Parties 1 and 2 become the business units, 3 the customer, 4 the supplier and 5
                // the person linked to unit 1 and to Acme; every party sits in domain 1.
                foreach (var party in new object[][] { new object[] { 1, "North Unit" }, new object[] { 2, "South Unit" }, new object[] { 3, "Acme Ltd" }, new object[] { 4, "Supplies Inc" }, new object[] { 5, "Jane Roe" } })
                {
                    Insert(connection, "Party (ID, UID, DateOfSubscription, Name, DomainID)", party[0], Guid.NewGuid(), Past, party[1], 1);
                }
                Insert(connection, "Person (PartyID, FirstName, LastName, Gender)", 5, "Jane", "Roe", 1);
                Insert(connection, "HumanResource (PersonID, HourlyWage)", 5, 40m);
                // Organization 1 reaches person 5 through PersonID and organization 3 through
                // Person1ID, which the Web14 test follows as Person.Organizations and
                // Organization.Person1.
                Insert(connection, "Organization (PartyID, PersonID, Person1ID)", 1, 5, null);
                Insert(connection, "Organization (PartyID, PersonID, Person1ID)", 2, null, null);
                Insert(connection, "Organization (PartyID, PersonID, Person1ID)", 3, null, 5);
                Insert(connection, "Organization (PartyID, PersonID, Person1ID)", 4, null, null);
                Insert(connection, "Company (OrganizationID)", 3);
                Insert(connection, "BusinessUnit (OrganizationID, Name, HumanResourceID)", 1, "North", 5);
                Insert(connection, "BusinessUnit (OrganizationID, Name, HumanResourceID)", 2, "South", null);
                Insert(connection, "CurrentAccount (ID, IBAN, PartyID)", 1, "IT60X0542811101000000123456", 3);

                // 10 active and 11 ended in the north unit; 20 active in the south unit.
                InsertJobOrder(connection, 10, null, "Website", 1, 5, 5);
                InsertJobOrder(connection, 11, Past, "Audit", 1, null, null);
                InsertJobOrder(connection, 20, null, "Bridge", 2, null, null);
                Insert(connection, "JobOrderWorkItem (Id, Name, IsClosed, JobOrderID)", 1, "Design", false, 10);

                // North unit: 100 expired; 101 due ahead, 102 with no due date, 103 paid; 104 south; 105 no job order.
                InsertOutbound(connection, 100, "E", Past, 1000m, 10);
                InsertOutbound(connection, 101, "E", Future, 500m, 10);
                InsertOutbound(connection, 102, "E", null, 50m, 10);
                InsertOutbound(connection, 103, "P", Past, 7000m, 10);
                InsertOutbound(connection, 104, "E", Past, 900m, 20);
                // Invoice 105 has no job order, so it stays out of every unit's lists and totals
                // even though it is unpaid and past due.
                InsertOutbound(connection, 105, "E", Past, 11m, null);
                // The credit note hangs on invoice 100 but does not lower north's credit, which
                // the tests still expect at 1550.
                Insert(connection, "OutboundCreditNote (ID, Code, Date, BasePrice, VAT, TotalPrice, OutboundInvoiceID)", 1, "CN-1", Past, 10m, 2.2m, 12.2m, 100);

                // North unit: 200 expired; 201 due ahead, 202 paid; 203 south.
                InsertInbound(connection, 200, "E", Past, 300m, 10);
                InsertInbound(connection, 201, "E", Future, 40m, 10);
                InsertInbound(connection, 202, "P", Past, 2000m, 10);
                InsertInbound(connection, 203, "E", Past, 600m, 20);
            }
        }

        /// <summary>
        /// Every job order is created and started in the past and billed to customer 3 on account
        /// 1. A null dateOfEnd is what keeps one active.
        /// </summary>
        private static void InsertJobOrder(SQLiteConnection connection, int id, DateTime? dateOfEnd, string name, int businessUnitId, int? managerId, int? customerContactId)
        {
            Insert(connection, "JobOrder (Id, DateOfCreation, DateOfStart, DateOfEnd, Name, IsTimeAndMaterial, AccountID, BusinessUnitID, CustomerID, ManagerID, CustomerContactID)",
                id, Past, Past, dateOfEnd, name, false, 1, businessUnitId, 3, managerId, customerContactId);
        }

        /// <summary>
        /// VAT is 22% of the base price and the total is base plus VAT, so invoice 100 carries 220
        /// VAT and the 1220 total the tests read back.
        /// </summary>
        private static void InsertOutbound(SQLiteConnection connection, int id, string status, DateTime? paymentDueDate, decimal basePrice, int? jobOrderId)
        {
            Insert(connection, "OutboundInvoice (ID, DomainID, Code, Date, PaymentDueDate, BasePrice, VAT, TotalPrice, Status, Notes, JobOrderID, CustomerID, CurrentAccountID)",
                id, 1, "OUT-" + id, Past, paymentDueDate, basePrice, basePrice * 0.22m, basePrice * 1.22m, status, "note " + id, jobOrderId, 3, 1);
        }

        /// <summary>
        /// Uses the same 22% VAT rule. Supplier 4 pays from current account 1 with no target
        /// account, which is why CurrentAccount1 reads back null.
        /// </summary>
        private static void InsertInbound(SQLiteConnection connection, int id, string status, DateTime? paymentDueDate, decimal basePrice, int? jobOrderId)
        {
            Insert(connection, "InboundInvoice (ID, DomainID, Code, Date, DateOfRegistration, PaymentDueDate, BasePrice, VAT, TotalPrice, Status, JobOrderID, SupplierID, SourceCurrentAccountID, TargetCurrentAccountID)",
                id, 1, "IN-" + id, Past, Past, paymentDueDate, basePrice, basePrice * 0.22m, basePrice * 1.22m, status, jobOrderId, 4, 1, null);
        }

        private static void Insert(SQLiteConnection connection, string tableAndColumns, params object[] values)
        {
            using (var command = new SQLiteCommand(connection))
            {
                var names = new string[values.Length];
                for (int i = 0; i < values.Length; i++)
                {
                    names[i] = "@p" + i;
                    // A C# null becomes DBNull.Value, which ADO.NET sends as SQL NULL.
                    command.Parameters.AddWithValue(names[i], values[i] ?? DBNull.Value);
                }
                command.CommandText = "INSERT INTO " + tableAndColumns + " VALUES (" + string.Join(", ", names) + ")";
                command.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// DashboardTests and ReadModelTests both join this collection. xUnit therefore builds one
    /// fixture before either runs, and runs their tests one at a time instead of in parallel.
    /// </summary>
    [CollectionDefinition("CommunityBank")]
    public class CommunityBankCollection : ICollectionFixture<CommunityBankFixture>
    {
    }
}
