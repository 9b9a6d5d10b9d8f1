/*
 * Flat read record of a received invoice: amounts, dates, status, supplier details copied as text,
 * and optional links to a job order, a party and two current accounts. InboundInvoiceExtensions
 * filters these records by Status, PaymentDueDate and the job order's business unit.
 */
using System;

namespace GarviTec.Web04.Domain.ReadModel
{
    public class InboundInvoice
    {
        #region Primitives

        public int ID { get; set; }
        public byte[] Version { get; set; }
        public int DomainID { get; set; }
        public string Code { get; set; }
        public System.DateTime Date { get; set; }
        public System.DateTime DateOfRegistration { get; set; }
        public Nullable<System.DateTime> DateOfPayment { get; set; }
        /// <summary>
        /// Optional; RetrieveOnlyExpiredOnes compares it with the current time, and an invoice
        /// without a due date is never matched.
        /// </summary>
        public Nullable<System.DateTime> PaymentDueDate { get; set; }
        public decimal BasePrice { get; set; }
        public Nullable<decimal> Expenses { get; set; }
        public decimal VAT { get; set; }
        public Nullable<decimal> WithholdingTax { get; set; }
        public decimal TotalPrice { get; set; }
        /// <summary>
        /// RetrieveOnlyUnpaidOnes keeps only rows whose value is exactly "E".
        /// </summary>
        public string Status { get; set; }
        public Nullable<short> Delay { get; set; }
        public string Notes { get; set; }
        public string CurrencyExchange { get; set; }
        public Nullable<int> JobOrderWorkItemID { get; set; }
        public string SupplierName { get; set; }
        public string SupplierAddress { get; set; }
        public string SupplierCityName { get; set; }
        public string SupplierPostalCode { get; set; }
        public string SupplierProvince { get; set; }
        public string SupplierVATIN { get; set; }
        public Nullable<int> SourceCurrentAccountID { get; set; }
        public Nullable<int> TargetCurrentAccountID { get; set; }
        public Nullable<int> CreditCardID { get; set; }

        #endregion

        #region Associations

        /// <summary>
        /// FilterByBusinessUnit reaches the business unit through this reference.
        /// </summary>
        public virtual JobOrder JobOrder { get; set; }
        public virtual Party Party { get; set; }
        public virtual CurrentAccount CurrentAccount { get; set; }
        public virtual CurrentAccount CurrentAccount1 { get; set; }

        #endregion
    }
}
