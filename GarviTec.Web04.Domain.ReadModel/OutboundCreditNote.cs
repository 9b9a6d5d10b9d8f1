/*
 * Holds one outbound credit note: its code, date and amounts, plus the outbound invoice it belongs
 * to.
 */
namespace GarviTec.Web04.Domain.ReadModel
{
    using System;
    
    public class OutboundCreditNote
    {
        public int ID { get; set; }
        public byte[] Version { get; set; }
        public string Code { get; set; }
        public System.DateTime Date { get; set; }
        public decimal BasePrice { get; set; }
        /// <summary>
        /// Expenses and WithholdingTax may be null, while base price, VAT and total always carry a
        /// value.
        /// </summary>
        public Nullable<decimal> Expenses { get; set; }
        public decimal VAT { get; set; }
        public Nullable<decimal> WithholdingTax { get; set; }
        public decimal TotalPrice { get; set; }
        public string Notes { get; set; }
    
        public virtual OutboundInvoice OutboundInvoice { get; set; }
    }
}
