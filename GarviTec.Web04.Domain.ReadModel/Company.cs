/*
 * Company record that carries only an organization number and its navigation.
 */
namespace GarviTec.Web04.Domain.ReadModel
{
    public class Company
    {
        public int OrganizationID { get; set; }
    
        public virtual Organization Organization { get; set; }
    }
}
