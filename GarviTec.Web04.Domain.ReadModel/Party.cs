/*
 * Holds one party, a customer or other counterpart, with its contact, tax and address data. It
 * also holds links to its domain, organization and person records and to the current accounts,
 * inbound and outbound invoices and job orders tied to it. OutboundInvoice.Customer refers back to
 * this class.
 */
namespace GarviTec.Web04.Domain.ReadModel
{
    using System;
    using System.Collections.Generic;
    
    public class Party
    {
        /// <summary>
        /// The four collections start empty, not null, so a new party can have accounts, invoices
        /// and job orders added before it is saved.
        /// </summary>
        public Party()
        {
            this.CurrentAccounts = new HashSet<CurrentAccount>();
            this.InboundInvoices = new HashSet<InboundInvoice>();
            this.JobOrders = new HashSet<JobOrder>();
            this.OutboundInvoices = new HashSet<OutboundInvoice>();
        }
    
        public int ID { get; set; }
        /// <summary>
        /// UID is a Guid kept next to the integer ID, so a party can be named by either value.
        /// </summary>
        public System.Guid UID { get; set; }
        public byte[] Version { get; set; }
        public System.DateTime DateOfSubscription { get; set; }
        public string Name { get; set; }
        public string email { get; set; }
        public string PhoneNumber { get; set; }
        public string FaxNumber { get; set; }
        public string Notes { get; set; }
        public string NationalIdentificationNumber { get; set; }
        public string VATIN { get; set; }
        public string StreetName { get; set; }
        public string CityName { get; set; }
        public string CountryName { get; set; }
        public string Province { get; set; }
        public string PostalCode { get; set; }
        public string Region { get; set; }
    
        public virtual ICollection<CurrentAccount> CurrentAccounts { get; set; }
        public virtual Domain Domain { get; set; }
        public virtual ICollection<InboundInvoice> InboundInvoices { get; set; }
        public virtual ICollection<JobOrder> JobOrders { get; set; }
        /// <summary>
        /// Organization and Person are single links and may be null, while the collection links are
        /// filled by the constructor.
        /// </summary>
        public virtual Organization Organization { get; set; }
        public virtual ICollection<OutboundInvoice> OutboundInvoices { get; set; }
        public virtual Person Person { get; set; }
    }
}
