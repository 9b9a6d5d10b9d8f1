/*
 * Queries the fixture database directly, without the web host, through the Web04 and Web14
 * Database contexts and the Web04 ReadModel. The tests cover the query extension filters, a write
 * that a new context reads back, lazy navigation across the associations, and the figures of the
 * four dashboard views.
 */
using System.Linq;
using DranoVex.Web04.Domain.ReadModel;
using GarviTec.Web04.Domain.ReadModel;
using Xunit;

namespace BackEnd.Tests
{
    [Collection("CommunityBank")]
    public class ReadModelTests
    {
        [Fact]
        public void QueryExtensions_KeepOnlyTheUnitsUnpaidExpiredInvoicesAndActiveJobOrders()
        {
            using (var db = new GarviTec.Web04.Domain.ReadModel.Database())
            {
                // Unpaid keeps 101 and 102 whatever their due date and drops paid 103. The unit
                // filter drops south's 104 and also 105, which has no job order. The IDs are
                // sorted because the query sets no order.
                Assert.Equal(new[] { 100, 101, 102 }, db.OutboundInvoices.FilterByBusinessUnit(1).RetrieveOnlyUnpaidOnes().Select(i => i.ID).OrderBy(id => id).ToArray());
                // Expired needs a due date in the past: 101 is due ahead and 102 has none, which
                // leaves 100.
                Assert.Equal(new[] { 100 }, db.OutboundInvoices.FilterByBusinessUnit(1).RetrieveOnlyExpiredOnes().Select(i => i.ID).ToArray());
                Assert.Equal(new[] { 200, 201 }, db.InboundInvoices.FilterByBusinessUnit(1).RetrieveOnlyUnpaidOnes().Select(i => i.ID).OrderBy(id => id).ToArray());
                Assert.Equal(new[] { 200 }, db.InboundInvoices.FilterByBusinessUnit(1).RetrieveOnlyExpiredOnes().Select(i => i.ID).ToArray());
                // Job order 11 has an end date, so only 10 counts as active in unit 1.
                Assert.Equal(new[] { 10 }, db.JobOrders.FilterByBusinessUnit(1).RetrieveActiveJobOrders().Select(jo => jo.Id).ToArray());
            }
        }

        [Fact]
        public void SaveChanges_WritesAChangedRowThatANewDatabaseReads()
        {
            using (var db = new GarviTec.Web04.Domain.ReadModel.Database())
            {
                // Row 11 has ended, so changing its Notes alters none of the rows the other tests
                // assert on.
                db.JobOrders.Single(jo => jo.Id == 11).Notes = "closed in time";
                db.SaveChanges();
            }
            // A second context starts with nothing tracked, so this read must come from what
            // SaveChanges wrote to the file.
            using (var db = new GarviTec.Web04.Domain.ReadModel.Database())
            {
                Assert.Equal("closed in time", db.JobOrders.Single(jo => jo.Id == 11).Notes);
            }
        }

        [Fact]
        public void Web14Database_ReadsTheRowsAndLoadsEveryAssociationLazily()
        {
            // The Web14 context is a separate model over the same file, and each navigation below
            // loads when it is first accessed.
            using (var db = new GarviTec.Web14.Domain.ReadModel.Database())
            {
                Assert.Equal(5, db.Parties.Count());
                var jobOrder = db.JobOrders.Single(jo => jo.Id == 10);
                Assert.Equal("North Unit", jobOrder.BusinessUnit.Organization.Party.Name);
                Assert.Equal("Acme Ltd", jobOrder.Customer.Name);
                Assert.Equal("Roe", jobOrder.CustomerContact.LastName);
                Assert.Equal("Jane Roe", jobOrder.Manager.Person.Party.Name);
                Assert.Equal(5, jobOrder.BusinessUnit.HumanResource.PersonID);
                // The manager is human resource 5, whose only business unit is 1. Of that unit's
                // job orders 10 and 11, only 10 has no end date.
                Assert.Equal(new[] { 10 }, jobOrder.Manager.BusinessUnits.SelectMany(bu => bu.JobOrders).Where(jo => jo.DateOfEnd == null).Select(jo => jo.Id).ToArray());
                Assert.Equal("Design", jobOrder.JobOrderWorkItems.Single().Name);
                // Job order 10 carries outbound 100 to 103 and inbound 200 to 202, while 104 and
                // 203 belong to job order 20.
                Assert.Equal(4, jobOrder.OutboundInvoices.Count);
                Assert.Equal(3, jobOrder.InboundInvoices.Count);

                var outbound = db.OutboundInvoices.Single(i => i.ID == 100);
                Assert.Equal("CN-1", outbound.OutboundCreditNotes.Single().Code);
                Assert.Equal("Acme Ltd", outbound.CurrentAccount.Party.Name);
                // All six outbound invoices bill customer 3, including 105, which has no job
                // order.
                Assert.Equal(6, outbound.Customer.OutboundInvoices.Count);

                var inbound = db.InboundInvoices.Single(i => i.ID == 200);
                Assert.Equal("Supplies Inc", inbound.Party.Name);
                Assert.Equal(1, inbound.CurrentAccount.ID);
                Assert.Null(inbound.CurrentAccount1);
                // All four inbound invoices draw on current account 1.
                Assert.Equal(4, inbound.CurrentAccount.InboundInvoices.Count);

                var acme = db.Parties.Single(p => p.ID == 3);
                Assert.Equal("Main", acme.Domain.Name);
                Assert.Equal(3, acme.Organization.Company.OrganizationID);
                Assert.Equal("Jane", acme.Organization.Person1.FirstName);
                Assert.Equal(1, db.Parties.Single(p => p.ID == 5).Person.Organizations.Single().PartyID);
            }
        }

        [Fact]
        public void ReadModel_ViewsGiveEachUnitsTotalsActiveJobOrdersAndExpiredInvoices()
        {
            var readModel = new DranoVex.Web04.Domain.ReadModel.ReadModel();

            var north = readModel.ReadModel_BusinessUnitDashboards.Single(bu => bu.BusinessUnitID == 1);
            Assert.Equal("North Unit", north.BusinessUnitName);
            Assert.Equal(1550m, north.Credit);
            Assert.Equal(340m, north.Debit);
            // The balance is credit minus debit: 1550 − 340 = 1210 in the north and 900 − 600 =
            // 300 in the south.
            Assert.Equal(1210m, north.Balance);
            var south = readModel.ReadModel_BusinessUnitDashboards.Single(bu => bu.BusinessUnitID == 2);
            Assert.Equal(300m, south.Balance);

            var jobOrder = readModel.ReadModel_BusinessUnitDashboard_ActiveJobOrders.Single(jo => jo.BusinessUnitID == 1);
            Assert.Equal(10, jobOrder.JobOrderID);
            Assert.Equal("Acme Ltd", jobOrder.CustomerName);

            var outbound = readModel.ReadModel_BusinessUnitDashboard_ExpiredOutboundInvoices.Single(i => i.BusinessUnitID == 1);
            Assert.Equal(100, outbound.InvoiceID);
            Assert.Equal("OUT-100", outbound.Number);
            Assert.Equal(1220m, outbound.TotalPrice);
            Assert.Equal("Website", outbound.JobOrderName);

            var inbound = readModel.ReadModel_BusinessUnitDashboard_ExpiredInboundInvoices.Single(i => i.BusinessUnitID == 1);
            Assert.Equal(200, inbound.InvoiceID);
            Assert.Equal("Supplies Inc", inbound.SupplierName);
        }
    }
}
