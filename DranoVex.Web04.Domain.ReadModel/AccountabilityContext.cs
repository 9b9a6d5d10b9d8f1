/*
 * Adds four DbSets to the GarviTec accountability context, one for the per-unit summary row and
 * one each for active job orders, expired outbound invoices and expired inbound invoices. A single
 * context can then query all of them.
 */
namespace DranoVex.Web04.Domain.ReadModel
{
    using System.Data.Entity;

    /// <summary>
    /// The accountability context with the four dashboard views that ReadModel reads.
    /// </summary>
    public class AccountabilityContext : GarviTec.Web04.Domain.ReadModel.AccountabilityContext
    {
        public DbSet<ReadModel_BusinessUnitDashboard> ReadModel_BusinessUnitDashboard { get; set; }
        public DbSet<ReadModel_BusinessUnitDashboard_ActiveJobOrder> ReadModel_BusinessUnitDashboard_ActiveJobOrders { get; set; }
        public DbSet<ReadModel_BusinessUnitDashboard_ExpiredOutboundInvoice> ReadModel_BusinessUnitDashboard_ExpiredOutboundInvoices { get; set; }
        public DbSet<ReadModel_BusinessUnitDashboard_ExpiredInboundInvoice> ReadModel_BusinessUnitDashboard_ExpiredInboundInvoices { get; set; }
    }
}
