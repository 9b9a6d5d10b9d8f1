/*
 * Serves the dashboard views by passing through members of a Database instance that each ReadModel
 * creates for itself. All queries from one ReadModel therefore share that single context.
 */
namespace DranoVex.Web04.Domain.ReadModel
{
    using System.Linq;

    public class ReadModel : IReadModel
    {

        /// <summary>
        /// Typed as the concrete Database rather than IDatabase, because the dashboard members it
        /// reads are inherited from the context and are not declared on IDatabase.
        /// </summary>
        private Database Db = new Database();

        public IQueryable<ReadModel_BusinessUnitDashboard> ReadModel_BusinessUnitDashboards
        {
            get
            {
                // The source member has a singular name, while the other three use plural names,
                // so here the IReadModel name and the source name differ.
                return Db.ReadModel_BusinessUnitDashboard;
            }
        }

        public IQueryable<ReadModel_BusinessUnitDashboard_ActiveJobOrder> ReadModel_BusinessUnitDashboard_ActiveJobOrders
        {
            get
            {
                return Db.ReadModel_BusinessUnitDashboard_ActiveJobOrders;
            }
        }

        public IQueryable<ReadModel_BusinessUnitDashboard_ExpiredOutboundInvoice> ReadModel_BusinessUnitDashboard_ExpiredOutboundInvoices
        {
            get
            {
                return Db.ReadModel_BusinessUnitDashboard_ExpiredOutboundInvoices;
            }
        }

        public IQueryable<ReadModel_BusinessUnitDashboard_ExpiredInboundInvoice> ReadModel_BusinessUnitDashboard_ExpiredInboundInvoices
        {
            get
            {
                return Db.ReadModel_BusinessUnitDashboard_ExpiredInboundInvoices;
            }
        }
    }
}
