/*
 * Holds one person's details, keyed by PartyID, with navigation properties to related records. The
 * constructor starts all three collections empty, so callers can add to them without a null check.
 */
namespace GarviTec.Web04.Domain.ReadModel
{
    using System;
    using System.Collections.Generic;
    
    public class Person
    {
        public Person()
        {
            this.JobOrders = new HashSet<JobOrder>();
            this.Organizations = new HashSet<Organization>();
            this.Organizations1 = new HashSet<Organization>();
        }
    
        public int PartyID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Nullable, so an unknown birth date is stored as null rather than a default date.
        /// </summary>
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
