/*
 * Business unit record tied to one organization and one human resource, with the set of job orders
 * that refer to it.
 */
using System.Collections.Generic;

namespace GarviTec.Web04.Domain.ReadModel
{
    public class BusinessUnit
    {
        public BusinessUnit()
        {
            this.JobOrders = new HashSet<JobOrder>();
        }

        /// <summary>
        /// This is the value that both FilterByBusinessUnit extensions compare against.
        /// </summary>
        public int OrganizationID { get; set; }
        public string Name { get; set; }
    
        public virtual HumanResource HumanResource { get; set; }
        public virtual Organization Organization { get; set; }
        public virtual ICollection<JobOrder> JobOrders { get; set; }
    }
}
