/*
 * Job order read record with dates, name, purchase order, value, currency and notes, plus links to
 * its business unit, manager, customer, customer contact, invoices and work items.
 * JobOrderExtensions selects active orders by DateOfEnd and filters orders by business unit.
 */
using System;
using System.Collections.Generic;

namespace GarviTec.Web04.Domain.ReadModel
{
    public class JobOrder
    {
        /// <summary>
        /// All three collections start empty, so code can enumerate or add to them on a new order
        /// without a null check.
        /// </summary>
        public JobOrder()
        {
            this.InboundInvoices = new HashSet<InboundInvoice>();
            this.OutboundInvoices = new HashSet<OutboundInvoice>();
            this.JobOrderWorkItems = new HashSet<JobOrderWorkItem>();
        }

        public int Id { get; set; }
        public System.DateTime DateOfCreation { get; set; }
        public System.DateTime DateOfStart { get; set; }
        /// <summary>
        /// When this is null, RetrieveActiveJobOrders treats the order as active; any end date that
        /// is set excludes it.
        /// </summary>
        public Nullable<System.DateTime> DateOfEnd { get; set; }
        public Nullable<System.DateTime> DateOfExpiration { get; set; }
        public string Name { get; set; }
        public string PurchaseOrder { get; set; }
        public bool IsTimeAndMaterial { get; set; }
        public Nullable<decimal> Value { get; set; }
        public string TermsLag { get; set; }
        public string Notes { get; set; }
        public int AccountID { get; set; }
        public Nullable<int> BusinessProposalID { get; set; }
        public Nullable<System.DateTime> DateOfContractSigning { get; set; }
        public string Currency { get; set; }
    
        public virtual BusinessUnit BusinessUnit { get; set; }
        public virtual HumanResource Manager { get; set; }
        public virtual ICollection<InboundInvoice> InboundInvoices { get; set; }
        public virtual Party Customer { get; set; }
        public virtual Person CustomerContact { get; set; }
        public virtual ICollection<OutboundInvoice> OutboundInvoices { get; set; }
        public virtual ICollection<JobOrderWorkItem> JobOrderWorkItems { get; set; }
    }
}
