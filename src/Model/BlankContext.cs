/*
 * Entity Framework context that reads its connection from the BlankDBContext configuration entry
 * and exposes the Diploms set. Model building adds nothing beyond the conventions.
 */
using System.Data.Entity;

namespace FillBlank.Model
{
    class BlankContext : DbContext
    {
       
        public BlankContext() : base("name=BlankDBContext")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
          

        }
        public DbSet<Diplom> Diploms { get; set; }
      
    }
}
