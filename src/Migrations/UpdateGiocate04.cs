/*
 * Records a migration step that leaves the database schema unchanged: Up and Down are both empty,
 * so applying or reverting it only adds or removes its row in the migrations history table.
 * BuildTargetModel rebuilds the full EF Core model as it stands after this step. It first declares
 * each entity's columns, keys, indexes and table, then returns to the same entities by name to
 * attach relationships and navigations. Calling Entity with a name that was already used reopens
 * that entity's builder, so these later passes add to the earlier definitions.
 */
#region

using RalmeLin.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

#endregion

#nullable disable

namespace RalmeLin.Migrations;

/// <summary>
/// The DbContext attribute limits this migration to DratetorLottoDBContext. The Migration id is
/// what the history table stores, and ids are compared as strings to order migrations.
/// </summary>
[DbContext(typeof(DratetorLottoDBContext))]
[Migration("20210728091854_UpdateGiocate04")]
public class UpdateGiocate04 : Migration
{
    /// <summary>
    /// Nothing runs here, so the database keeps whatever schema earlier migrations built. Any
    /// schema change added later must also appear in BuildTargetModel, or the two descriptions will
    /// disagree.
    /// </summary>
    protected override void
        Up(MigrationBuilder migrationBuilder)
    {
    }

    /// <summary>
    /// This is empty to mirror Up. If Up ever gains operations, Down must undo them in reverse
    /// order for a rollback to restore the previous schema.
    /// </summary>
    protected override void
        Down(MigrationBuilder migrationBuilder)
    {
    }

    /// <summary>
    /// Entities are named by string rather than by CLR type, so this description does not depend on
    /// the current model classes compiling or keeping their names.
    /// </summary>
    protected override void
        BuildTargetModel(ModelBuilder modelBuilder)
    {
        // Generated names for keys, indexes and constraints are kept within 64 characters. The
        // column types used below, such as tinyint(1) and longtext, are MySQL-style.
        modelBuilder
            .HasAnnotation("Relational:MaxIdentifierLength",
                64)
            .HasAnnotation("ProductVersion",
                "5.0.8");

        modelBuilder.Entity("RalmeLin.Models.Estrazioni",
            b =>
            {
                // ValueGeneratedOnAdd with an int key means the database assigns the id on insert,
                // so new rows leave it unset.
                b.Property<int>("EstrazioneId")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasColumnName("EstrazioneId");

                // The "date" column type has no time part, so any time of day in the DateTime
                // value is not kept.
                b.Property<DateTime>("DataEstrazione")
                    .HasColumnType("date");

                // Estrazione01 through Estrazione05 share one shape: required (NOT NULL) strings
                // of at most two characters, stored as text rather than as numbers.
                b.Property<string>("Estrazione01")
                    .IsRequired()
                    .HasMaxLength(2)
                    .HasColumnType("varchar(2)");

                b.Property<string>("Estrazione02")
                    .IsRequired()
                    .HasMaxLength(2)
                    .HasColumnType("varchar(2)");

                b.Property<string>("Estrazione03")
                    .IsRequired()
                    .HasMaxLength(2)
                    .HasColumnType("varchar(2)");

                b.Property<string>("Estrazione04")
                    .IsRequired()
                    .HasMaxLength(2)
                    .HasColumnType("varchar(2)");

                b.Property<string>("Estrazione05")
                    .IsRequired()
                    .HasMaxLength(2)
                    .HasColumnType("varchar(2)");

                // Ruota here is a two-character string with no foreign key. It is separate from
                // the Ruote table, which GiocateRuote reaches through RuotaId.
                b.Property<string>("Ruota")
                    .IsRequired()
                    .HasMaxLength(2)
                    .HasColumnType("varchar(2)");

                // EstrazioneId is the only key, and no index is declared on DataEstrazione or
                // Ruota.
                b.HasKey("EstrazioneId");

                b.ToTable("Estrazioni");
            });

        modelBuilder.Entity("RalmeLin.Models.Giocata",
            b =>
            {
                b.Property<int>("GiocataId")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                // The bool is mapped to tinyint(1), so it is stored as 0 or 1.
                b.Property<bool>("Attiva")
                    .HasColumnType("tinyint(1)");

                // datetime(6) keeps fractional seconds to microseconds, unlike the date-only
                // column in Estrazioni.
                b.Property<DateTime>("DataGiocata")
                    .HasColumnType("datetime(6)");

                // No IsRequired is set and nullable reference types are disabled, so NomeGiocata
                // and Numeri are nullable longtext columns.
                b.Property<string>("NomeGiocata")
                    .HasColumnType("longtext");

                // Numeri is a single text column, and the model says nothing about how the numbers
                // inside it are laid out.
                b.Property<string>("Numeri")
                    .HasColumnType("longtext");

                b.Property<int>("TipoGiocataId")
                    .HasColumnType("int");

                b.Property<int>("UserId")
                    .HasColumnType("int");

                b.HasKey("GiocataId");

                // These indexes back the TipoGiocataId and UserId foreign keys declared further
                // down.
                b.HasIndex("TipoGiocataId");

                b.HasIndex("UserId");

                b.ToTable("Giocate");
            });

        // The link from a Giocata to a Ruota has its own generated key. The (GiocataId, RuotaId)
        // pair is indexed but is not the key.
        modelBuilder.Entity("RalmeLin.Models.GiocataRuota",
            b =>
            {
                b.Property<int>("GiocataRuotaId")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                b.Property<int>("GiocataId")
                    .HasColumnType("int");

                b.Property<int>("RuotaId")
                    .HasColumnType("int");

                b.HasKey("GiocataRuotaId");

                b.HasIndex("GiocataId");

                b.HasIndex("RuotaId");

                b.ToTable("GiocateRuote");
            });

        // No ValueGeneratedOnAdd appears here, so none of these ints is filled in by the database.
        modelBuilder.Entity("RalmeLin.Models.GiocataSortitaImporto",
            b =>
            {
                b.Property<int>("GiocataId")
                    .HasColumnType("int");

                b.Property<int>("SortitaId")
                    .HasColumnType("int");

                b.Property<int>("ImportoId")
                    .HasColumnType("int");

                // GiocataSortitaImportoId is an ordinary int column. It is not part of the key and
                // has no generated value.
                b.Property<int>("GiocataSortitaImportoId")
                    .HasColumnType("int");

                // The key's column order matters: GiocataId leads, so the key also serves lookups
                // by GiocataId alone. That is why separate indexes are declared only for ImportoId
                // and SortitaId.
                b.HasKey("GiocataId",
                    "SortitaId",
                    "ImportoId");

                b.HasIndex("ImportoId");

                b.HasIndex("SortitaId");

                b.ToTable("GiocateSortiteImporti");
            });

        modelBuilder.Entity("RalmeLin.Models.Importo",
            b =>
            {
                b.Property<int>("ImportoId")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                // Despite its name, NomeImporto is a double, not text.
                b.Property<double>("NomeImporto")
                    .HasColumnType("double");

                b.HasKey("ImportoId");

                b.ToTable("Importi");
            });

        modelBuilder.Entity("RalmeLin.Models.RefreshToken",
            b =>
            {
                // These columns use snake_case names such as token_id, so raw SQL must use those
                // names and not the property names.
                b.Property<int>("TokenId")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasColumnName("token_id");

                b.Property<DateTime>("ExpiryDate")
                    .HasColumnType("datetime")
                    .HasColumnName("expiry_date");

                // IsUnicode(false) with varchar(200) means the token is stored as single-byte text
                // capped at 200 characters.
                b.Property<string>("Token")
                    .IsRequired()
                    .HasMaxLength(200)
                    .IsUnicode(false)
                    .HasColumnType("varchar(200)")
                    .HasColumnName("token");

                b.Property<int>("UserId")
                    .HasColumnType("int")
                    .HasColumnName("user_id");

                b.HasKey("TokenId");

                b.HasIndex("UserId");

                b.ToTable("RefreshToken");
            });

        modelBuilder.Entity("RalmeLin.Models.Role",
            b =>
            {
                b.Property<int>("RoleId")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasColumnName("RoleId");

                b.Property<string>("RoleDesc")
                    .IsRequired()
                    .HasMaxLength(50)
                    .IsUnicode(false)
                    .HasColumnType("varchar(50)")
                    .HasColumnName("RoleDesc");

                // The primary key gets an explicit name. The SqlServer:Clustered annotation is
                // read only by the SQL Server provider.
                b.HasKey("RoleId")
                    .HasName("PK_RoleId")
                    .HasAnnotation("SqlServer:Clustered",
                        false);

                b.ToTable("Role");
            });

        modelBuilder.Entity("RalmeLin.Models.Ruota",
            b =>
            {
                b.Property<int>("RuotaId")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                b.Property<string>("NomeRuota")
                    .HasColumnType("longtext");

                b.HasKey("RuotaId");

                b.ToTable("Ruote");
            });

        modelBuilder.Entity("RalmeLin.Models.Sortita",
            b =>
            {
                b.Property<int>("SortitaId")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                b.Property<string>("NomeSortita")
                    .HasColumnType("longtext");

                b.HasKey("SortitaId");

                b.ToTable("Sortite");
            });

        modelBuilder.Entity("RalmeLin.Models.TipoGiocata",
            b =>
            {
                b.Property<int>("TipoGiocataId")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                b.Property<string>("NomeTipoGiocata")
                    .HasColumnType("longtext");

                b.HasKey("TipoGiocataId");

                b.ToTable("TipiGiocata");
            });

        modelBuilder.Entity("RalmeLin.Models.User",
            b =>
            {
                // Columns mix styles: UserId and EmailAddress keep the property name, while the
                // rest use snake_case names set through HasColumnName.
                b.Property<int>("UserId")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasColumnName("UserId");

                b.Property<string>("EmailAddress")
                    .IsRequired()
                    .HasMaxLength(100)
                    .IsUnicode(false)
                    .HasColumnType("varchar(100)")
                    .HasColumnName("EmailAddress");

                b.Property<string>("FirstName")
                    .HasMaxLength(20)
                    .IsUnicode(false)
                    .HasColumnType("varchar(20)")
                    .HasColumnName("first_name");

                // HireDate is DateTime?, so the column accepts NULL, unlike the required dates
                // elsewhere.
                b.Property<DateTime?>("HireDate")
                    .HasColumnType("datetime")
                    .HasColumnName("hire_date");

                b.Property<string>("LastName")
                    .HasMaxLength(30)
                    .IsUnicode(false)
                    .HasColumnType("varchar(30)")
                    .HasColumnName("last_name");

                // MiddleName is a fixed-length char(1), so it holds at most one character.
                b.Property<string>("MiddleName")
                    .IsFixedLength(true)
                    .HasMaxLength(1)
                    .IsUnicode(false)
                    .HasColumnType("char(1)")
                    .HasColumnName("middle_name");

                b.Property<string>("Password")
                    .IsRequired()
                    .HasMaxLength(100)
                    .IsUnicode(false)
                    .HasColumnType("varchar(100)")
                    .HasColumnName("password");

                b.Property<int>("RoleId")
                    .HasColumnType("int")
                    .HasColumnName("RoleId");

                b.Property<string>("Source")
                    .IsRequired()
                    .HasMaxLength(100)
                    .IsUnicode(false)
                    .HasColumnType("varchar(100)")
                    .HasColumnName("source");

                // This mirrors Role: a named primary key plus an annotation that only the SQL
                // Server provider reads.
                b.HasKey("UserId")
                    .HasName("PK_UserId")
                    .HasAnnotation("SqlServer:Clustered",
                        false);

                b.HasIndex("RoleId");

                b.ToTable("User");
            });

        // This second pass adds relationships to entities declared above. Each HasOne/WithMany
        // pair also names the inverse collection on the other entity.
        modelBuilder.Entity("RalmeLin.Models.Giocata",
            b =>
            {
                // Deleting a TipoGiocata cascades to every Giocata that references it.
                b.HasOne("RalmeLin.Models.TipoGiocata", "TipiGiocata")
                    .WithMany("Giocate")
                    .HasForeignKey("TipoGiocataId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                // Deleting a User cascades to that user's Giocate, and from each Giocata on to its
                // GiocateRuote and GiocateSortiteImporti through the cascades below.
                b.HasOne("RalmeLin.Models.User", "Users")
                    .WithMany("Giocate")
                    .HasForeignKey("UserId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("TipiGiocata");

                b.Navigation("Users");
            });

        modelBuilder.Entity("RalmeLin.Models.GiocataRuota",
            b =>
            {
                // Deleting a Giocata removes its GiocataRuota rows. Deleting a Ruota also removes
                // every link row that points to it.
                b.HasOne("RalmeLin.Models.Giocata", "Giocata")
                    .WithMany("GiocateRuote")
                    .HasForeignKey("GiocataId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("RalmeLin.Models.Ruota", "Ruota")
                    .WithMany("GiocateRuote")
                    .HasForeignKey("RuotaId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("Giocata");

                b.Navigation("Ruota");
            });

        modelBuilder.Entity("RalmeLin.Models.GiocataSortitaImporto",
            b =>
            {
                // Each of the three key parts is also a required foreign key with cascade.
                // Deleting a Giocata, an Importo or a Sortita removes every GiocataSortitaImporto
                // row that uses it.
                b.HasOne("RalmeLin.Models.Giocata", "Giocata")
                    .WithMany("GiocateSortiteImporti")
                    .HasForeignKey("GiocataId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("RalmeLin.Models.Importo", "Importo")
                    .WithMany("GiocateSortiteImporti")
                    .HasForeignKey("ImportoId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("RalmeLin.Models.Sortita", "Sortita")
                    .WithMany("GiocateSortiteImporti")
                    .HasForeignKey("SortitaId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("Giocata");

                b.Navigation("Importo");

                b.Navigation("Sortita");
            });

        modelBuilder.Entity("RalmeLin.Models.RefreshToken",
            b =>
            {
                // The explicit constraint name must match the name the database already uses.
                // Otherwise a later model diff would want to drop and recreate the foreign key.
                b.HasOne("RalmeLin.Models.User", "User")
                    .WithMany("RefreshTokens")
                    .HasForeignKey("UserId")
                    .HasConstraintName("FK__RefreshTo__user___60FC61CA")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("User");
            });

        modelBuilder.Entity("RalmeLin.Models.User",
            b =>
            {
                // Deleting a Role cascades to its Users, and from them on to their refresh tokens
                // and Giocate, and so on down the chain.
                b.HasOne("RalmeLin.Models.Role", "Role")
                    .WithMany("Users")
                    .HasForeignKey("RoleId")
                    .HasConstraintName("FK__User__role_id__6E565CE8")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("Role");
            });

        // These final blocks register the collection navigations on the principal side. They
        // complete the pairs whose dependent side was configured above.
        modelBuilder.Entity("RalmeLin.Models.Giocata",
            b =>
            {
                b.Navigation("GiocateRuote");

                b.Navigation("GiocateSortiteImporti");
            });

        modelBuilder.Entity("RalmeLin.Models.Importo",
            b => { b.Navigation("GiocateSortiteImporti"); });

        modelBuilder.Entity("RalmeLin.Models.Role",
            b => { b.Navigation("Users"); });

        modelBuilder.Entity("RalmeLin.Models.Ruota",
            b => { b.Navigation("GiocateRuote"); });

        modelBuilder.Entity("RalmeLin.Models.Sortita",
            b => { b.Navigation("GiocateSortiteImporti"); });

        modelBuilder.Entity("RalmeLin.Models.TipoGiocata",
            b => { b.Navigation("Giocate"); });

        // User is the principal for both Giocate and RefreshTokens, and it is itself a dependent
        // of Role through the relationship declared earlier.
        modelBuilder.Entity("RalmeLin.Models.User",
            b =>
            {
                b.Navigation("Giocate");

                b.Navigation("RefreshTokens");
            });
    }
}
