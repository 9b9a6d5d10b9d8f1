/*
 * Chainable LINQ filters over job order queries, each returning a narrowed IQueryable that runs
 * only when enumerated.
 */
using System.Linq;

namespace GarviTec.Web04.Domain.ReadModel
{
    public static class JobOrderExtensions
    {
        public static IQueryable<JobOrder> RetrieveActiveJobOrders(this IQueryable<JobOrder> query)
        {
            return (from jo in query
                    where jo.DateOfEnd == null
                    select jo);
        }
   
        public static IQueryable<JobOrder> FilterByBusinessUnit(this IQueryable<JobOrder> query, int businessUnitId)
        {
            // Matches on the business unit's OrganizationID, the same key InboundInvoiceExtensions
            // uses.
            return from i in query
                   where i.BusinessUnit.OrganizationID == businessUnitId
                   select i;
        }
    }
}
