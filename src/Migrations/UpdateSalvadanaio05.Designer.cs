using System;
using RalmeLin.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace RalmeLin.Migrations
{
    [DbContext(typeof(DratetorLottoDBContext))]
    [Migration("20211123194801_UpdateSalvadanaio05")]
    public partial class UpdateSalvadanaio05 : Migration
    {
        /// <summary>
        /// This describes the full model as it stands after this step. EF Core compares it with the
        /// current model to decide what the next migration must change, so editing it alters what
        /// later migrations generate, not the database.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // 64 is MySQL's limit on identifier length. EF Core shortens generated key and index
            // names to fit within it.
            modelBuilder
                .HasAnnotation("Relational:MaxIdentifierLength", 64)
                .HasAnnotation("ProductVersion", "5.0.11");

            modelBuilder.Entity("RalmeLin.Models.Estrazioni", b =>
                {
                    b.Property<int>("EstrazioneId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("EstrazioneId");

                    // DataEstrazione maps to "date", so any time-of-day part of the DateTime is
                    // not stored.
                    b.Property<DateTime>("DataEstrazione")
                        .HasColumnType("date");

                    // The five drawn numbers are required text of at most two characters, not
                    // integers. Comparisons are textual unless converted: "9" and "09" differ, and
                    // "10" sorts before "9".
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

                    // Ruota is a two-character code here. No relationship links Estrazioni to the
                    // Ruote table.
                    b.Property<string>("Ruota")
                        .IsRequired()
                        .HasMaxLength(2)
                        .HasColumnType("varchar(2)");

                    b.HasKey("EstrazioneId");

                    b.ToTable("Estrazioni");
                });

            modelBuilder.Entity("RalmeLin.Models.Giocata", b =>
                {
                    b.Property<int>("GiocataId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    // tinyint(1) is how bool is stored on MySQL.
                    b.Property<bool>("Attiva")
                        .HasColumnType("tinyint(1)");

                    // DataGiocata may be null, while DataInserimento is always required.
                    b.Property<DateTime?>("DataGiocata")
                        .HasColumnType("datetime(6)");

                    b.Property<DateTime>("DataInserimento")
                        .HasColumnType("datetime(6)");

                    b.Property<string>("NomeGiocata")
                        .HasColumnType("longtext");

                    // Numeri is nullable longtext, so the schema puts no limit on its length or
                    // format.
                    b.Property<string>("Numeri")
                        .HasColumnType("longtext");

                    // StatoGiocataId, TipoGiocataId and UserId are required foreign keys. Their
                    // relationships are configured further down.
                    b.Property<int>("StatoGiocataId")
                        .HasColumnType("int");

                    b.Property<int>("TipoGiocataId")
                        .HasColumnType("int");

                    b.Property<int>("UserId")
                        .HasColumnType("int");

                    b.HasKey("GiocataId");

                    b.HasIndex("StatoGiocataId");

                    b.HasIndex("TipoGiocataId");

                    b.HasIndex("UserId");

                    b.ToTable("Giocate");
                });

            modelBuilder.Entity("RalmeLin.Models.GiocataRuota", b =>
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

            modelBuilder.Entity("RalmeLin.Models.GiocataSistema", b =>
                {
                    b.Property<int>("GiocataSistemaId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    // bigint allows counts beyond the int maximum of 2,147,483,647.
                    b.Property<long>("CombinazioniSistemaIntegrale")
                        .HasColumnType("bigint");

                    b.Property<long>("CombinazioniSistemaRidotto")
                        .HasColumnType("bigint");

                    // Money values are doubles, so sums can carry binary rounding; for example,
                    // 0.1 + 0.2 gives 0.30000000000000004.
                    b.Property<double>("CostoSingolaSchedina")
                        .HasColumnType("double");

                    b.Property<double>("CostoSistemaRidotto")
                        .HasColumnType("double");

                    b.Property<int>("GiocataId")
                        .HasColumnType("int");

                    b.Property<double>("RapportoRiduzione")
                        .HasColumnType("double");

                    b.Property<double>("VincitaMassima")
                        .HasColumnType("double");

                    b.Property<double>("VincitaMinima")
                        .HasColumnType("double");

                    b.HasKey("GiocataSistemaId");

                    // The index is unique, so a play has at most one GiocateSistema row. This
                    // matches the WithOne relationship below.
                    b.HasIndex("GiocataId")
                        .IsUnique();

                    b.ToTable("GiocateSistema");
                });

            modelBuilder.Entity("RalmeLin.Models.GiocataSistemaGruppo", b =>
                {
                    b.Property<int>("GiocataSistemaGruppoId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    b.Property<int>("GiocataSistemaId")
                        .HasColumnType("int");

                    b.Property<string>("Gruppo")
                        .HasColumnType("longtext");

                    b.HasKey("GiocataSistemaGruppoId");

                    b.HasIndex("GiocataSistemaId");

                    b.ToTable("GiocateSistemaGruppi");
                });

            modelBuilder.Entity("RalmeLin.Models.GiocataSistemaRaggruppamento", b =>
                {
                    b.Property<int>("GiocataSistemaRaggruppamentoId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    b.Property<int>("GiocataSistemaId")
                        .HasColumnType("int");

                    b.Property<string>("Raggruppamento")
                        .HasColumnType("longtext");

                    b.HasKey("GiocataSistemaRaggruppamentoId");

                    b.HasIndex("GiocataSistemaId");

                    b.ToTable("GiocateSistemaRaggruppamenti");
                });

            modelBuilder.Entity("RalmeLin.Models.GiocataSortitaImporto", b =>
                {
                    b.Property<int>("GiocataSortitaImportoId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    b.Property<int>("GiocataId")
                        .HasColumnType("int");

                    b.Property<int>("ImportoId")
                        .HasColumnType("int");

                    b.Property<int>("SortitaId")
                        .HasColumnType("int");

                    b.HasKey("GiocataSortitaImportoId");

                    b.HasIndex("GiocataId");

                    b.HasIndex("ImportoId");

                    b.HasIndex("SortitaId");

                    b.ToTable("GiocateSortiteImporti");
                });

            modelBuilder.Entity("RalmeLin.Models.Importo", b =>
                {
                    b.Property<int>("ImportoId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    // NomeImporto holds a double, not text. The rows are numeric amounts
                    // referenced by GiocateSortiteImporti.
                    b.Property<double>("NomeImporto")
                        .HasColumnType("double");

                    b.HasKey("ImportoId");

                    b.ToTable("Importi");
                });

            modelBuilder.Entity("RalmeLin.Models.RefreshToken", b =>
                {
                    // This table uses snake_case column names (token_id, expiry_date, token,
                    // user_id). Hand-written SQL must use those names, not the property names.
                    b.Property<int>("TokenId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("token_id");

                    // Plain "datetime" keeps no fractional seconds, unlike the datetime(6) columns
                    // in Giocate.
                    b.Property<DateTime>("ExpiryDate")
                        .HasColumnType("datetime")
                        .HasColumnName("expiry_date");

                    // The token is required and holds at most 200 characters.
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

                    // This index is not unique, so one user can hold several refresh tokens.
                    b.HasIndex("UserId");

                    b.ToTable("RefreshToken");
                });

            modelBuilder.Entity("RalmeLin.Models.Role", b =>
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

                    // The primary key is given the explicit name PK_RoleId instead of a generated
                    // one.
                    b.HasKey("RoleId")
                        .HasName("PK_RoleId")
                        .IsClustered(false);

                    b.ToTable("Role");
                });

            modelBuilder.Entity("RalmeLin.Models.Ruota", b =>
                {
                    b.Property<int>("RuotaId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    b.Property<string>("NomeRuota")
                        .HasColumnType("longtext");

                    b.HasKey("RuotaId");

                    b.ToTable("Ruote");
                });

            // Salvadanaio is the per-play record created by Up, holding Spesa, Ricavo and Vincita.
            modelBuilder.Entity("RalmeLin.Models.Salvadanaio", b =>
                {
                    b.Property<int>("SalvadanaioId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    b.Property<int>("GiocataId")
                        .HasColumnType("int");

                    b.Property<double>("Ricavo")
                        .HasColumnType("double");

                    // Spesa, Ricavo and Vincita are doubles and share the rounding behaviour noted
                    // for GiocateSistema.
                    b.Property<double>("Spesa")
                        .HasColumnType("double");

                    b.Property<double>("Vincita")
                        .HasColumnType("double");

                    b.HasKey("SalvadanaioId");

                    // This must stay unique to match IX_Salvadanai_GiocataId in Up and the
                    // one-to-one relationship below.
                    b.HasIndex("GiocataId")
                        .IsUnique();

                    b.ToTable("Salvadanai");
                });

            modelBuilder.Entity("RalmeLin.Models.Sortita", b =>
                {
                    b.Property<int>("SortitaId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    b.Property<string>("NomeSortita")
                        .HasColumnType("longtext");

                    b.HasKey("SortitaId");

                    b.ToTable("Sortite");
                });

            modelBuilder.Entity("RalmeLin.Models.StatoGiocata", b =>
                {
                    b.Property<int>("StatoGiocataId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    b.Property<string>("NomeStatoGiocata")
                        .HasColumnType("longtext");

                    b.HasKey("StatoGiocataId");

                    b.ToTable("StatiGiocata");
                });

            modelBuilder.Entity("RalmeLin.Models.TipoGiocata", b =>
                {
                    b.Property<int>("TipoGiocataId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    b.Property<string>("NomeTipoGiocata")
                        .HasColumnType("longtext");

                    b.HasKey("TipoGiocataId");

                    b.ToTable("TipiGiocata");
                });

            modelBuilder.Entity("RalmeLin.Models.User", b =>
                {
                    b.Property<int>("UserId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("UserId");

                    // EmailAddress is required with a maximum of 100 characters. No unique index
                    // is declared on it.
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

                    b.Property<DateTime?>("HireDate")
                        .HasColumnType("datetime")
                        .HasColumnName("hire_date");

                    b.Property<string>("LastName")
                        .HasMaxLength(30)
                        .IsUnicode(false)
                        .HasColumnType("varchar(30)")
                        .HasColumnName("last_name");

                    // MiddleName is a fixed-length char(1) and may be null.
                    b.Property<string>("MiddleName")
                        .IsFixedLength(true)
                        .HasMaxLength(1)
                        .IsUnicode(false)
                        .HasColumnType("char(1)")
                        .HasColumnName("middle_name");

                    // Password and Source are required, each with a maximum of 100 characters.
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

                    // The primary key is given the explicit name PK_UserId.
                    b.HasKey("UserId")
                        .HasName("PK_UserId")
                        .IsClustered(false);

                    b.HasIndex("RoleId");

                    b.ToTable("User");
                });

            // Every play requires a state, a type and a user, and all three cascade. Deleting one
            // user therefore deletes their plays, which in turn deletes those plays' GiocateRuote,
            // GiocateSistema, GiocateSortiteImporti and Salvadanai rows.
            modelBuilder.Entity("RalmeLin.Models.Giocata", b =>
                {
                    b.HasOne("RalmeLin.Models.StatoGiocata", "StatiGiocata")
                        .WithMany("Giocate")
                        .HasForeignKey("StatoGiocataId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("RalmeLin.Models.TipoGiocata", "TipiGiocata")
                        .WithMany("Giocate")
                        .HasForeignKey("TipoGiocataId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("RalmeLin.Models.User", "Users")
                        .WithMany("Giocate")
                        .HasForeignKey("UserId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("StatiGiocata");

                    b.Navigation("TipiGiocata");

                    b.Navigation("Users");
                });

            modelBuilder.Entity("RalmeLin.Models.GiocataRuota", b =>
                {
                    // GiocateRuote links plays to Ruote. Deleting either side removes the link
                    // rows.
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

            modelBuilder.Entity("RalmeLin.Models.GiocataSistema", b =>
                {
                    // The foreign key is on GiocataSistema, which makes it the dependent side of a
                    // one-to-one relationship with Giocata. Being required, every GiocateSistema
                    // row belongs to a play.
                    b.HasOne("RalmeLin.Models.Giocata", "Giocate")
                        .WithOne("GiocateSistema")
                        .HasForeignKey("RalmeLin.Models.GiocataSistema", "GiocataId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Giocate");
                });

            modelBuilder.Entity("RalmeLin.Models.GiocataSistemaGruppo", b =>
                {
                    // Deleting a GiocateSistema row also deletes its groups and, in the next
                    // block, its groupings.
                    b.HasOne("RalmeLin.Models.GiocataSistema", "GiocateSistema")
                        .WithMany("GiocateSistemaGruppi")
                        .HasForeignKey("GiocataSistemaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("GiocateSistema");
                });

            modelBuilder.Entity("RalmeLin.Models.GiocataSistemaRaggruppamento", b =>
                {
                    b.HasOne("RalmeLin.Models.GiocataSistema", "GiocateSistema")
                        .WithMany("GiocateSistemiRaggruppamenti")
                        .HasForeignKey("GiocataSistemaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("GiocateSistema");
                });

            modelBuilder.Entity("RalmeLin.Models.GiocataSortitaImporto", b =>
                {
                    // Deleting an Importo or a Sortita deletes every GiocateSortiteImporti row
                    // that uses it, across all plays.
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

            modelBuilder.Entity("RalmeLin.Models.RefreshToken", b =>
                {
                    // This keeps an existing database constraint name. Changing it here makes the
                    // next migration rename the constraint.
                    b.HasOne("RalmeLin.Models.User", "User")
                        .WithMany("RefreshTokens")
                        .HasForeignKey("UserId")
                        .HasConstraintName("FK__RefreshTo__user___60FC61CA")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("User");
                });

            modelBuilder.Entity("RalmeLin.Models.Salvadanaio", b =>
                {
                    // This cascade corresponds to ReferentialAction.Cascade on
                    // FK_Salvadanai_Giocate_GiocataId in Up.
                    b.HasOne("RalmeLin.Models.Giocata", "Giocate")
                        .WithOne("Salvadanaio")
                        .HasForeignKey("RalmeLin.Models.Salvadanaio", "GiocataId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Giocate");
                });

            modelBuilder.Entity("RalmeLin.Models.User", b =>
                {
                    // Deleting a role deletes its users. Through the further cascades, that also
                    // removes their refresh tokens, their plays and everything that depends on
                    // those plays.
                    b.HasOne("RalmeLin.Models.Role", "Role")
                        .WithMany("Users")
                        .HasForeignKey("RoleId")
                        .HasConstraintName("FK__User__role_id__6E565CE8")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Role");
                });

            // These are the inverse navigations. GiocateSistema and Salvadanaio are single
            // references because their relationships use WithOne, while GiocateRuote and
            // GiocateSortiteImporti are collections.
            modelBuilder.Entity("RalmeLin.Models.Giocata", b =>
                {
                    b.Navigation("GiocateRuote");

                    b.Navigation("GiocateSistema");

                    b.Navigation("GiocateSortiteImporti");

                    b.Navigation("Salvadanaio");
                });

            modelBuilder.Entity("RalmeLin.Models.GiocataSistema", b =>
                {
                    b.Navigation("GiocateSistemaGruppi");

                    b.Navigation("GiocateSistemiRaggruppamenti");
                });

            modelBuilder.Entity("RalmeLin.Models.Importo", b =>
                {
                    b.Navigation("GiocateSortiteImporti");
                });

            modelBuilder.Entity("RalmeLin.Models.Role", b =>
                {
                    b.Navigation("Users");
                });

            modelBuilder.Entity("RalmeLin.Models.Ruota", b =>
                {
                    b.Navigation("GiocateRuote");
                });

            modelBuilder.Entity("RalmeLin.Models.Sortita", b =>
                {
                    b.Navigation("GiocateSortiteImporti");
                });

            modelBuilder.Entity("RalmeLin.Models.StatoGiocata", b =>
                {
                    b.Navigation("Giocate");
                });

            modelBuilder.Entity("RalmeLin.Models.TipoGiocata", b =>
                {
                    b.Navigation("Giocate");
                });

            modelBuilder.Entity("RalmeLin.Models.User", b =>
                {
                    b.Navigation("Giocate");

                    b.Navigation("RefreshTokens");
                });
#pragma warning restore 612, 618
        }

    }
}
