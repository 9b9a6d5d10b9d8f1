/*
 * Composable LINQ filters over inbound invoice queries; each returns a new IQueryable without
 * running it, so calls can be chained and are evaluated only when the result is enumerated.
 */
using System;
using System.Linq;

namespace GarviTec.Web04.Domain.ReadModel
{
    public static class InboundInvoiceExtensions
    {
        public static IQueryable<InboundInvoice> RetrieveOnlyExpiredOnes(this IQueryable<InboundInvoice> query)
        {
            // Builds on RetrieveOnlyUnpaidOnes, so a match needs Status "E" and a due date earlier
            // than now.
            return (from i in query.RetrieveOnlyUnpaidOnes()
                    where i.PaymentDueDate < DateTime.Now
                    select i);
        }

        public static IQueryable<InboundInvoice> RetrieveOnlyUnpaidOnes(this IQueryable<InboundInvoice> query)
        {
            return (from i in query
                    where i.Status=="E"
                    select i);
        }

        public static IQueryable<InboundInvoice> FilterByBusinessUnit(this IQueryable<InboundInvoice> query, int businessUnitId)
        {
            return from i in query
                                    where i.JobOrder.BusinessUnit.OrganizationID == businessUnitId
                                    select i;
        }
    }
}
