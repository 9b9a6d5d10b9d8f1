/*
 * Exposes the collections inherited from AccountabilityContext as IQueryable views, so code
 * written against IDatabase can query them and save without touching the base class. Each property
 * and SaveChanges passes straight through to the inherited member of the same name.
 */
namespace DranoVex.Web04.Domain.ReadModel {
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Linq;

    public class Database : AccountabilityContext, IDatabase
    {
        public IQueryable<BusinessUnit> BusinessUnits
        {
            get
            {
                // The base. prefix is required because this property hides an inherited member
                // with the same name; without the prefix the getter would call itself and recurse
                // endlessly.
                return base.BusinessUnits;
            }
        }

        public IQueryable<HumanResource> HumanResources
        {
            get
            {
                return base.HumanResources;
            }
        }

        public IQueryable<JobOrder> JobOrders
        {
            get
            {
                return base.JobOrders;
            }
        }

        public IQueryable<Party> Parties
        {
            get
            {
                return base.Parties;
            }
        }

        public IQueryable<InboundInvoice> InboundInvoices
        {
            get
            {
                return base.InboundInvoices;
            }
        }

        public IQueryable<OutboundInvoice> OutboundInvoices
        {
            get
            {
                return base.OutboundInvoices;
            }
        }
        /// <summary>
        /// Hides the inherited SaveChanges and returns nothing, so any value the base call returns
        /// is dropped and callers using IDatabase cannot see it.
        /// </summary>
        public void SaveChanges()
        {
            base.SaveChanges();
        } 
    }
}
