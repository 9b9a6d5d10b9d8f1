/*
 * Adds query filters for outbound invoices. Expired builds on unpaid, so every expired invoice
 * also has status "E".
 */
using System;
using System.Linq;

namespace GarviTec.Web04.Domain.ReadModel
{
    public static class OutboundInvoiceExtensions
    {
        public static IQueryable<OutboundInvoice> RetrieveOnlyExpiredOnes(this IQueryable<OutboundInvoice> query)
        {
            // DateTime.Now is read when the query runs, not when it is built.
            return query.RetrieveOnlyUnpaidOnes().Where(i => i.PaymentDueDate < DateTime.Now);
        }

        public static IQueryable<OutboundInvoice> RetrieveOnlyUnpaidOnes(this IQueryable<OutboundInvoice> query)
        {
            return query.Where(i => i.Status == "E");
        }

        public static IQueryable<OutboundInvoice> FilterByBusinessUnit(this IQueryable<OutboundInvoice> query, int businessUnitId)
        {
            // The match is on the business unit's OrganizationID, reached through the invoice's
            // job order.
            return query.Where(i => i.JobOrder.BusinessUnit.OrganizationID == businessUnitId);
        }
    }
}
