/*
 * Holds one person's details and navigation links to related job orders, organizations, a human
 * resource record and a party; the constructor is its only logic.
 */
using System;
using System.Collections.Generic;

namespace GarviTec.Web14.Domain.ReadModel
{
    public class Person
    {
        /// <summary>
        /// Starts all three collections as empty sets, so a new instance can be added to at once
        /// instead of holding null collections.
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
        public virtual ICollection<Organization> Organizations1 { get; set; }
        public virtual Party Party { get; set; }
    }
}
