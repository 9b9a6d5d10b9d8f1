/*
 * Exposes the context's entity sets and its save through IDatabase, so callers can depend on the
 * interface rather than on AccountabilityContext. Each member forwards to the inherited member of
 * the same name and adds no logic.
 */
using System.Data.Entity;
using System.Linq;
using GarviTec.Web04.Domain.ReadModel.Properties;

namespace GarviTec.Web04.Domain.ReadModel
{
    public class Database : AccountabilityContext, IDatabase
    {
        #region IDatabase implementations

        /// <summary>
        /// Each property here needs the base qualifier, because the bare name would resolve to this
        /// property and recurse without end. The sets are handed out as IQueryable, so callers can
        /// compose queries but see only the interface type.
        /// </summary>
        public IQueryable<ActivityType> ActivityTypes
        {
            get
            {
                return base.ActivityTypes;
            }
        }

        public IQueryable<BusinessUnit> BusinessUnits
        {
            get
            {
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


        public IQueryable<JobOrderWorkItem> JobOrderWorkItems
        {
            get
            {
                return base.JobOrderWorkItems;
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
        /// Declared void to match IDatabase. The base qualifier also matters here, since an
        /// unqualified call would bind to this method.
        /// </summary>
        public void SaveChanges()
        {
            base.SaveChanges();
        }

        #endregion



        #region Constructor

        public Database()
        {
        }

        #endregion
    }
}
