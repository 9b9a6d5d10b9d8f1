/*
 * Bank account record with IBAN, SWIFT code, holder and currency names, linked to one party and to
 * inbound and outbound invoices; the constructor gives a new instance empty, non-null invoice
 * sets.
 */
using System.Collections.Generic;

namespace GarviTec.Web04.Domain.ReadModel
{
    public class CurrentAccount
    {
        public CurrentAccount()
        {
            this.InboundInvoices = new HashSet<InboundInvoice>();
            // This is a second, separate set of inbound invoices; InboundInvoice also holds two
            // CurrentAccount references, and nothing here says which set pairs with which.
            this.InboundInvoices1 = new HashSet<InboundInvoice>();
            this.OutboundInvoices = new HashSet<OutboundInvoice>();
        }

        public int ID { get; set; }
        public string IBAN { get; set; }
        public string SwiftCode { get; set; }
        public string CustomerName { get; set; }
        public string CurrencyName { get; set; }
    
        public virtual Party Party { get; set; }
        public virtual ICollection<InboundInvoice> InboundInvoices { get; set; }
        public virtual ICollection<InboundInvoice> InboundInvoices1 { get; set; }
        public virtual ICollection<OutboundInvoice> OutboundInvoices { get; set; }
    }
}
