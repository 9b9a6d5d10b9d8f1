/*
 * Defines flat row shapes for a business unit dashboard: one summary row with debit, credit and
 * balance, and per-unit rows for job orders and for outbound and inbound invoices. Every row
 * carries BusinessUnitID, so each list can be filtered down to one unit.
 */
namespace DranoVex.Web04.Domain.ReadModel
{
    using System;

    public class ReadModel_BusinessUnitDashboard
    {
        public int BusinessUnitID { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        /// <summary>
        /// Stored as its own value and not computed from Debit and Credit here, so it agrees with
        /// them only if the source fills it that way.
        /// </summary>
        public decimal Balance { get; set; }
        public string BusinessUnitName { get; set; }
    }

    public class ReadModel_BusinessUnitDashboard_ActiveJobOrder
    {
        public int BusinessUnitID { get; set; }
        public int JobOrderID { get; set; }
        public string CustomerName { get; set; }
        public string JobOrderName { get; set; }
    }

    public class ReadModel_BusinessUnitDashboard_ExpiredOutboundInvoice
    {
        public int BusinessUnitID { get; set; }
        public int InvoiceID { get; set; }
        /// <summary>
        /// Nullable, so a row can come back with no due date set.
        /// </summary>
        public DateTime? PaymentDueDate { get; set; }
        public string Number { get; set; }
        public Decimal TotalPrice { get; set; }
        public string CustomerName { get; set; }
        public string JobOrderName { get; set; }
        public string Notes { get; set; }
    }
    /// <summary>
    /// Mirrors the outbound row, but names the other party SupplierName instead of CustomerName.
    /// </summary>
    public class ReadModel_BusinessUnitDashboard_ExpiredInboundInvoice
    {
        public int BusinessUnitID { get; set; }
        public int InvoiceID { get; set; }
        public DateTime? PaymentDueDate { get; set; }
        public string Number { get; set; }
        public Decimal TotalPrice { get; set; }
        public string SupplierName { get; set; }
        public string JobOrderName { get; set; }
        public string Notes { get; set; }
    }
}
