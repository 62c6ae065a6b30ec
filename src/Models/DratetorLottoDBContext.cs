/*
 * Entity Framework Core context for the lottery database. It exposes one DbSet per play-related
 * entity and uses fluent configuration for the user, role and refresh-token tables. Program.cs
 * registers it on a MySQL connection string and migrates it at startup. Tests reach it through the
 * host or build it directly from options. Every other entity is mapped by default conventions and
 * data annotations, so keys and relationships follow property names such as GiocataId and
 * TipoGiocataId.
 */
using Microsoft.EntityFrameworkCore;

namespace RalmeLin.Models
{
    public class DratetorLottoDBContext : DbContext
    {
        /// <summary>
        /// The caller chooses the provider and connection string through the options: dependency
        /// injection in the host, or a DbContextOptionsBuilder in ApiFactory.Open.
        /// </summary>
        public DratetorLottoDBContext(DbContextOptions<DratetorLottoDBContext> options) : base(options)
        {
        }

        /// <summary>
        /// The null! initialisers only quiet nullable warnings; DbContext assigns each DbSet
        /// property when the context is constructed.
        /// </summary>
        public DbSet<Estrazioni> Estrazioni { get; set; } = null!;
        public DbSet<Giocata> Giocate { get; set; } = null!;
        public DbSet<GiocataRuota> GiocateRuote { get; set; } = null!;
        public DbSet<GiocataSortitaImporto> GiocateSortiteImporti { get; set; } = null!;
        public DbSet<GiocataSistema> GiocateSistema { get; set; } = null!;
        public DbSet<GiocataSistemaGruppo> GiocateSistemaGruppi { get; set; } = null!;
        public DbSet<GiocataSistemaRaggruppamento> GiocateSistemaRaggruppamenti { get; set; } = null!;
        public DbSet<GiocataSchedina> GiocateSchedina { get; set; } = null!;
        public DbSet<GiocataSchedinaVincita> GiocateSchedineVincite { get; set; } = null!;
        public DbSet<Ruota> Ruote { get; set; } = null!;
        public DbSet<Sortita> Sortite { get; set; } = null!;
        public DbSet<Importo> Importi { get; set; } = null!;
        public DbSet<TipoGiocata> TipiGiocata { get; set; } = null!;
        public DbSet<StatoGiocata> StatiGiocata { get; set; } = null!;
        public DbSet<Salvadanaio> Salvadanai { get; set; } = null!;

        /// <summary>
        /// User, Role and RefreshToken have no DbSet, but configuring them with Entity&lt;T&gt;
        /// still puts them in the model, so callers reach them with Set&lt;T&gt;() or through
        /// navigations.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<User>(entity =>
            {
                entity.HasKey(e => e.UserId).HasName("PK_UserId").IsClustered(false);

                entity.ToTable("User");

                // IsUnicode(false) asks for non-Unicode columns, and HasMaxLength caps each one,
                // here at 100 characters for the email address.
                entity.Property(e => e.EmailAddress).HasMaxLength(100).IsUnicode(false);
                entity.Property(e => e.FirstName).HasMaxLength(20).IsUnicode(false).HasColumnName("first_name");
                entity.Property(e => e.HireDate).HasColumnType("datetime").HasColumnName("hire_date");
                entity.Property(e => e.LastName).HasMaxLength(30).IsUnicode(false).HasColumnName("last_name");
                // A fixed length of 1 gives a one-character column.
                entity.Property(e => e.MiddleName).HasMaxLength(1).IsUnicode(false).IsFixedLength().HasColumnName("middle_name");
                entity.Property(e => e.Password).HasMaxLength(100).IsUnicode(false).HasColumnName("password");
                entity.Property(e => e.Source).HasMaxLength(100).IsUnicode(false).HasColumnName("source");

                // RoleId is a non-nullable int, so the relationship is required and by default
                // deletes cascade from a role to its users; ApiFactory.Reset depends on that.
                entity.HasOne(d => d.Role).WithMany(p => p.Users).HasForeignKey(d => d.RoleId).HasConstraintName("FK__User__role_id__6E565CE8");
            });

            modelBuilder.Entity<Role>(entity =>
            {
                entity.HasKey(e => e.RoleId).HasName("PK_RoleId").IsClustered(false);

                entity.ToTable("Role");

                entity.Property(e => e.RoleDesc).HasMaxLength(50).IsUnicode(false);
            });

            modelBuilder.Entity<RefreshToken>(entity =>
            {
                entity.HasKey(e => e.TokenId);

                entity.ToTable("RefreshToken");

                entity.Property(e => e.TokenId).HasColumnName("token_id");
                entity.Property(e => e.ExpiryDate).HasColumnType("datetime").HasColumnName("expiry_date");
                entity.Property(e => e.Token).HasMaxLength(200).IsUnicode(false).HasColumnName("token");
                entity.Property(e => e.UserId).HasColumnName("user_id");

                // The non-nullable UserId makes this relationship required, so deleting a user
                // also deletes its refresh tokens under the default delete behaviour.
                entity.HasOne(d => d.User).WithMany(p => p.RefreshTokens).HasForeignKey(d => d.UserId).HasConstraintName("FK__RefreshTo__user___60FC61CA");
            });
        }
    }
}
