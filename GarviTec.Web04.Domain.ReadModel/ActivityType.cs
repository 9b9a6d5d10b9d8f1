/*
 * Plain record holding an activity type's identifier, domain number and name.
 */
namespace GarviTec.Web04.Domain.ReadModel
{
    public class ActivityType
    {
        public int Id { get; set; }
        public int DomainID { get; set; }
        public string Name { get; set; }
    }
}
