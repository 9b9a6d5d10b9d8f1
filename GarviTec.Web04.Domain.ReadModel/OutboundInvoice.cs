/*
 * Holds one outbound invoice with its amounts, payment dates, status, a copy of the customer's
 * address and tax data, and links to its job order, customer party, current account and credit
 * notes. OutboundInvoiceExtensions filters these rows by Status, PaymentDueDate and the job
 * order's business unit.
 */
namespace GarviTec.Web04.Domain.ReadModel
{
    using System;
    using System.Collections.Generic;
    
    public class OutboundInvoice
    {
        public OutboundInvoice()
        {
            // The collection starts empty, not null, so credit notes can be added to a new invoice
            // before it is saved.
            this.OutboundCreditNotes = new HashSet<OutboundCreditNote>();
        }
    
        public int ID { get; set; }
        public byte[] Version { get; set; }
        public int DomainID { get; set; }
        public string CustomerName { get; set; }
        public string Code { get; set; }
        public System.DateTime Date { get; set; }
        public Nullable<System.DateTime> DateOfPayment { get; set; }
        /// <summary>
        /// A null due date never passes the less-than test in RetrieveOnlyExpiredOnes, so such
        /// invoices are never listed as expired.
        /// </summary>
        public Nullable<System.DateTime> PaymentDueDate { get; set; }
        public decimal BasePrice { get; set; }
        public Nullable<decimal> Expenses { get; set; }
        public decimal VAT { get; set; }
        public Nullable<decimal> WithholdingTax { get; set; }
        public decimal TotalPrice { get; set; }
        /// <summary>
        /// RetrieveOnlyUnpaidOnes treats the value "E" as unpaid.
        /// </summary>
        public string Status { get; set; }
        public Nullable<short> Delay { get; set; }
        public string CurrencyExchange { get; set; }
        public string Notes { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerCityName { get; set; }
        public string CustomerPostalCode { get; set; }
        public string CustomerProvince { get; set; }
        public string CustomerVATIN { get; set; }
        public Nullable<int> CurrentAccountID { get; set; }
        public string QuadroD_01 { get; set; }
    
        public virtual JobOrder JobOrder { get; set; }
        public virtual ICollection<OutboundCreditNote> OutboundCreditNotes { get; set; }
        public virtual Party Customer { get; set; }
        public virtual CurrentAccount CurrentAccount { get; set; }
    }
}
