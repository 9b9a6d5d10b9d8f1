/*
 * Declares queryable business unit dashboard views: a summary set, plus sets named for active job
 * orders and for expired outbound and inbound invoices. It has no save method, so consumers only
 * read.
 */
namespace DranoVex.Web04.Domain.ReadModel
{
    using System.Linq;

    public interface IReadModel
    {
        IQueryable<ReadModel_BusinessUnitDashboard> ReadModel_BusinessUnitDashboards { get; }
        IQueryable<ReadModel_BusinessUnitDashboard_ActiveJobOrder> ReadModel_BusinessUnitDashboard_ActiveJobOrders { get; }
        IQueryable<ReadModel_BusinessUnitDashboard_ExpiredOutboundInvoice> ReadModel_BusinessUnitDashboard_ExpiredOutboundInvoices { get; }
        IQueryable<ReadModel_BusinessUnitDashboard_ExpiredInboundInvoice> ReadModel_BusinessUnitDashboard_ExpiredInboundInvoices { get; }
    }
}
