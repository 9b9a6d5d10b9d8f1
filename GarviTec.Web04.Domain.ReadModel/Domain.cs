/*
 * Named domain grouping parties; the constructor gives a new instance an empty, non-null Parties
 * set.
 */
using System.Collections.Generic;

namespace GarviTec.Web04.Domain.ReadModel
{
    public class Domain
    {
        public Domain()
        {
            this.Parties = new HashSet<Party>();
        }

        public int ID { get; set; }
        public string Name { get; set; }
    
        public virtual ICollection<Party> Parties { get; set; }
    }
}
