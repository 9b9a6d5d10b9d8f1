/*
 * Named work item with a description and closed flag; JobOrders is a single job order reference,
 * not a collection.
 */
namespace GarviTec.Web04.Domain.ReadModel
{
    public class JobOrderWorkItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsClosed { get; set; }
    
        public virtual JobOrder JobOrders { get; set; }
    }
}
