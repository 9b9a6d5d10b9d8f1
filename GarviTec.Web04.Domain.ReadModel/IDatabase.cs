/*
 * Defines the data access surface for the read model: eight queryable entity sets and one save
 * operation. Database implements it by forwarding to its context base.
 */
using System.Linq;

namespace GarviTec.Web04.Domain.ReadModel
{
    public interface IDatabase
    {
        IQueryable<ActivityType> ActivityTypes { get; }
        IQueryable<BusinessUnit> BusinessUnits { get; }
        IQueryable<JobOrder> JobOrders { get; }
        IQueryable<JobOrderWorkItem> JobOrderWorkItems { get; }
        IQueryable<HumanResource> HumanResources { get; }
        IQueryable<InboundInvoice> InboundInvoices { get; }
        IQueryable<OutboundInvoice> OutboundInvoices { get; }
        IQueryable<Party> Parties { get; }

        void SaveChanges();
    }
}
