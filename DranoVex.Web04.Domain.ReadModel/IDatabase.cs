/*
 * Declares six entity sets and one write call that Database provides, so callers can query and
 * persist without depending on the concrete context class.
 */
namespace DranoVex.Web04.Domain.ReadModel
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Linq;

    public interface IDatabase
    {
        IQueryable<BusinessUnit> BusinessUnits { get; }
        IQueryable<JobOrder> JobOrders { get; }
        IQueryable<HumanResource> HumanResources { get; }
        IQueryable<InboundInvoice> InboundInvoices { get; }
        IQueryable<OutboundInvoice> OutboundInvoices { get; }
        IQueryable<Party> Parties { get; }
        void SaveChanges();
    }
}
