/*
 * Carries a business unit's id, name, credit and debit totals and two lists of invoice rows to a
 * view as plain settable properties with no logic, so any choice of which invoices count as
 * expired is made by whatever code fills the model.
 */
using System;
using System.Collections.Generic;
namespace DranoVex.Web04.Web.Models.ClientSideRendering
{
    public class IndexViewModel
    {
        public int BusinessUnitId { get; set; }
        public string BusinessUnitName { get; set; }
        /// <summary>
        /// Credit and Debit are stored side by side as independent values, and the model derives no
        /// balance or net figure from them.
        /// </summary>
        public decimal Credit { get; set; }
        public decimal Debit { get; set; }
        /// <summary>
        /// Stays null until a caller assigns it, since nothing here defaults either invoice
        /// collection to an empty sequence.
        /// </summary>
        public IEnumerable<InboundInvoice> ExpiredInboundInvoices { get; set; }
        public IEnumerable<OutboundInvoice> ExpiredOutboundInvoice { get; set; }

        #region Invoice Models
        /// <summary>
        /// Inbound and outbound rows have the same shape, except that inbound rows name a supplier
        /// and outbound rows name a customer.
        /// </summary>
        public class InboundInvoice
        {
            public int Id { get; set; }
            public string Code { get; set; }
            public DateTime PaymentDueDate { get; set; }
            public decimal TotalAmount { get; set; }
            public string SupplierName { get; set; }
            public string JobOrderName { get; set; }
            public string Notes { get; set; }
        }

        public class OutboundInvoice
        {
            public int Id { get; set; }
            public string Code { get; set; }
            public DateTime PaymentDueDate { get; set; }
            public decimal TotalAmount { get; set; }
            public string CustomerName { get; set; }
            public string JobOrderName { get; set; }
            public string Notes { get; set; }
        }

        public class JobOrder
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string CustomerName { get; set; }
        }
        #endregion
    }
}
