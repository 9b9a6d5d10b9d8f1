/*
 * Exposes a read model's entity sets as queryable sequences through the IDatabase interface, built
 * on the AccountabilityContext base class. Each property hides the base member of the same name
 * with new and hands it back typed as IQueryable. Code that holds an IDatabase can compose queries
 * over these sets but sees no other base members. SaveChanges likewise forwards to the base.
 */
using System.Data.Entity;
using System.Linq;

namespace GarviTec.Web14.Domain.ReadModel
{
    public class Database :AccountabilityContext,IDatabase
    {
        /// <summary>
        /// These members hide rather than override, so the IQueryable versions are reached only
        /// through a Database or IDatabase reference; a variable typed as AccountabilityContext
        /// still binds to the base members.
        /// </summary>
        public new System.Linq.IQueryable<ActivityType> ActivityTypes 
        {
            get 
            {
                return base.ActivityTypes;
            }
        }

        public new System.Linq.IQueryable<BusinessUnit> BusinessUnits
        {
            get
            {
                return base.BusinessUnits;
            }
        }

        public new System.Linq.IQueryable<HumanResource> HumanResources
        {
            get
            {
                return base.HumanResources;
            }
        }

        public new System.Linq.IQueryable<JobOrder> JobOrders
        {
            get
            {
                return base.JobOrders;
            }
        }

        public new System.Linq.IQueryable<JobOrderWorkItem> JobOrderWorkItems
        {
            get
            {
                return base.JobOrderWorkItems;
            }
        }

        public new System.Linq.IQueryable<Party> Parties
        {
            get
            {
                return base.Parties;
            }
        }

        public new System.Linq.IQueryable<InboundInvoice> InboundInvoices
        {
            get
            {
                return base.InboundInvoices;
            }
        }

        public new System.Linq.IQueryable<OutboundInvoice> OutboundInvoices
        {
            get
            {
                return base.OutboundInvoices;
            }
        }


        /// <summary>
        /// Forwards to the base save and drops any value it returns, so callers get no result from
        /// it.
        /// </summary>
        public new void SaveChanges()
        {
            base.SaveChanges();
        }
    }


    /// <summary>
    /// Lists the eight sets and the save call that Database fulfils, so callers can depend on this
    /// contract rather than on the context class.
    /// </summary>
    public interface IDatabase
    {
        System.Linq.IQueryable<ActivityType> ActivityTypes { get; }
        System.Linq.IQueryable<BusinessUnit> BusinessUnits { get; }
        System.Linq.IQueryable<JobOrder> JobOrders { get; }
        System.Linq.IQueryable<JobOrderWorkItem> JobOrderWorkItems { get; }
        System.Linq.IQueryable<HumanResource> HumanResources { get; }
        System.Linq.IQueryable<InboundInvoice> InboundInvoices { get; }
        System.Linq.IQueryable<OutboundInvoice> OutboundInvoices { get; }
        System.Linq.IQueryable<Party> Parties { get; }


        void SaveChanges();
    }

}
