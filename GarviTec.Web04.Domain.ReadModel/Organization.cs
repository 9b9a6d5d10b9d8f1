/*
 * Links a party id to its business unit, company, party record and two separate Person
 * navigations.
 */
namespace GarviTec.Web04.Domain.ReadModel
{
    public class Organization
    {
        public int PartyID { get; set; }
    
        public virtual BusinessUnit BusinessUnit { get; set; }
        public virtual Company Company { get; set; }
        public virtual Party Party { get; set; }
        public virtual Person Person { get; set; }
        public virtual Person Person1 { get; set; }
    }
}
