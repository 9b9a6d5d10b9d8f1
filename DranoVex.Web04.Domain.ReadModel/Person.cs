/*
 * Holds a person's fields keyed by PartyID, with navigation links to its Party and HumanResource,
 * its job orders, and two separate Organization collections.
 */
namespace DranoVex.Web04.Domain.ReadModel
{
    using System;
    using System.Collections.Generic;
    
    public class Person
    {
        /// <summary>
        /// Starts each collection as an empty HashSet, so items can be added to a new instance and
        /// reads find no null unless a caller sets one.
        /// </summary>
        public Person()
        {
            this.JobOrders = new HashSet<JobOrder>();
            this.Organizations = new HashSet<Organization>();
            this.Organizations1 = new HashSet<Organization>();
        }
    
        public int PartyID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public Nullable<System.DateTime> DateOfBirth { get; set; }
        public string JobName { get; set; }
        public short Gender { get; set; }
        public string HomePhoneNumber { get; set; }
    
        public virtual HumanResource HumanResource { get; set; }
        public virtual ICollection<JobOrder> JobOrders { get; set; }
        public virtual ICollection<Organization> Organizations { get; set; }
        /// <summary>
        /// A second Organization collection, distinct from Organizations; the code here does not
        /// say how the two relations differ.
        /// </summary>
        public virtual ICollection<Organization> Organizations1 { get; set; }
        public virtual Party Party { get; set; }
    }
}
