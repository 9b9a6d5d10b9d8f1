/*
 * Staff record keyed by PersonID, with an optional hourly wage and links to the business units and
 * job orders that point at it.
 */
using System;
using System.Collections.Generic;

namespace GarviTec.Web04.Domain.ReadModel
{
    public class HumanResource
    {
        public HumanResource()
        {
            this.BusinessUnits = new HashSet<BusinessUnit>();
            this.JobOrders = new HashSet<JobOrder>();
        }

        public int PersonID { get; set; }
        /// <summary>
        /// Nullable, so a resource may have no wage recorded.
        /// </summary>
        public Nullable<decimal> HourlyWage { get; set; }
    
        public virtual ICollection<BusinessUnit> BusinessUnits { get; set; }
        public virtual Person Person { get; set; }
        public virtual ICollection<JobOrder> JobOrders { get; set; }
    }
}
