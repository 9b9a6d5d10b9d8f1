/*
 * Gives read access to the accountability database through Entity Framework, with one DbSet for
 * each entity class in this namespace. The model comes from the configured connection string, not
 * from Code First, and navigation between entities follows the virtual properties on each class.
 */
namespace GarviTec.Web04.Domain.ReadModel
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class AccountabilityContext : DbContext
    {
        /// <summary>
        /// The "name=" form makes Entity Framework require a connection string with this name in
        /// the application config, and construction fails if there isn't one.
        /// </summary>
        public AccountabilityContext()
            : base("name=AccountabilityContext")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here means the mapping must come from metadata in that connection string,
            // because Code First model building would stop at this exception.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<ActivityType> ActivityTypes { get; set; }
        public DbSet<BusinessUnit> BusinessUnits { get; set; }
        public DbSet<Company> Companies { get; set; }
        public DbSet<CurrentAccount> CurrentAccounts { get; set; }
        public DbSet<Domain> Domains { get; set; }
        public DbSet<HumanResource> HumanResources { get; set; }
        public DbSet<InboundInvoice> InboundInvoices { get; set; }
        public DbSet<JobOrder> JobOrders { get; set; }
        public DbSet<Organization> Organizations { get; set; }
        public DbSet<OutboundCreditNote> OutboundCreditNotes { get; set; }
        public DbSet<OutboundInvoice> OutboundInvoices { get; set; }
        public DbSet<Party> Parties { get; set; }
        public DbSet<Person> Persons { get; set; }
        public DbSet<JobOrderWorkItem> JobOrderWorkItems { get; set; }
    }
}
