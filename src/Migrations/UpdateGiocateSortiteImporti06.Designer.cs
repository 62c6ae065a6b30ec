using System;
using RalmeLin.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace RalmeLin.Migrations
{
    [DbContext(typeof(DratetorLottoDBContext))]
    [Migration("20221201103134_UpdateGiocateSortiteImporti06")]
    partial class UpdateGiocateSortiteImporti06
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Snapshot of the whole model after UpdateGiocateSortiteImporti06; EF compares the
            // next migration against it, so it must match the model classes.
            modelBuilder
                .HasAnnotation("ProductVersion", "6.0.10")
                .HasAnnotation("Relational:MaxIdentifierLength", 64);

            // Each draw row holds five two-character values plus a two-character Ruota; all six
            // are required.
            modelBuilder.Entity("RalmeLin.Models.Estrazioni", b =>
                {
                    b.Property<int>("EstrazioneId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("EstrazioneId");

                    b.Property<DateTime>("DataEstrazione")
                        .HasColumnType("date");

                    // Values longer than two characters do not fit varchar(2).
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

                    b.Property<string>("Ruota")
                        .IsRequired()
                        .HasMaxLength(2)
                        .HasColumnType("varchar(2)");

                    b.HasKey("EstrazioneId");

                    b.ToTable("Estrazioni");
                });

            // Root entity: schedine, ruote, sistema, sortite-importi and Salvadanaio all hang off
            // GiocataId and are removed with it by cascade.
            modelBuilder.Entity("RalmeLin.Models.Giocata", b =>
                {
                    b.Property<int>("GiocataId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    b.Property<bool>("Attiva")
                        .HasColumnType("tinyint(1)");

                    // Nullable, unlike DataInserimento, so a Giocata can exist before a play date
                    // is set.
                    b.Property<DateTime?>("DataGiocata")
                        .HasColumnType("datetime(6)");

                    b.Property<DateTime>("DataInserimento")
                        .HasColumnType("datetime(6)");

                    b.Property<string>("NoteGiocata")
                        .HasColumnType("longtext");

                    b.Property<string>("Numeri")
                        .HasColumnType("longtext");

                    b.Property<int>("StatoGiocataId")
                        .HasColumnType("int");

                    b.Property<int>("TipoGiocataId")
                        .HasColumnType("int");

                    b.Property<int>("UserId")
                        .HasColumnType("int");

                    b.Property<bool>("Verificata")
                        .HasColumnType("tinyint(1)");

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

            // Ticket row under a Giocata; stakes per bet type are doubles and it is the new
            // principal of GiocateSortiteImporti.
            modelBuilder.Entity("RalmeLin.Models.GiocataSchedina", b =>
                {
                    b.Property<int>("GiocataSchedinaId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    b.Property<string>("CodiceRicevitoria")
                        .HasColumnType("longtext");

                    b.Property<DateTime?>("DataGiocataRicevitoria")
                        .HasColumnType("datetime(6)");

                    b.Property<int>("GiocataId")
                        .HasColumnType("int");

                    b.Property<string>("Immagine")
                        .HasColumnType("longtext");

                    b.Property<string>("Numeri")
                        .HasColumnType("longtext");

                    b.Property<string>("NumeroGiocata")
                        .HasColumnType("longtext");

                    b.Property<string>("NumeroSerialeScontrino")
                        .HasColumnType("longtext");

                    b.Property<string>("NumeroTerminale")
                        .HasColumnType("longtext");

                    b.Property<string>("PosizioneEstrattoDeterminato")
                        .HasColumnType("longtext");

                    b.Property<double>("PostaAmbetto")
                        .HasColumnType("double");

                    b.Property<double>("PostaAmbo")
                        .HasColumnType("double");

                    b.Property<double>("PostaCinquina")
                        .HasColumnType("double");

                    b.Property<double>("PostaEstratto")
                        .HasColumnType("double");

                    b.Property<double>("PostaEstrattoDeterminato")
                        .HasColumnType("double");

                    b.Property<double>("PostaQuaterna")
                        .HasColumnType("double");

                    b.Property<double>("PostaTerno")
                        .HasColumnType("double");

                    b.Property<string>("Ruote")
                        .HasColumnType("longtext");

                    // Stored alongside the Posta* columns; nothing here keeps it equal to their
                    // sum.
                    b.Property<double>("TotalePostaSchedina")
                        .HasColumnType("double");

                    b.Property<double>("TotaleVincitaSchedina")
                        .HasColumnType("double");

                    b.HasKey("GiocataSchedinaId");

                    b.HasIndex("GiocataId");

                    b.ToTable("GiocateSchedina");
                });

            // Outcome row per ticket; Uscite* are bigint counts and Vincita* double amounts for
            // each bet type.
            modelBuilder.Entity("RalmeLin.Models.GiocataSchedinaVincita", b =>
                {
                    b.Property<int>("GiocataSchedinaVincitaId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    b.Property<int>("GiocataSchedinaId")
                        .HasColumnType("int");

                    b.Property<string>("Numeri")
                        .HasColumnType("longtext");

                    b.Property<string>("Ruota")
                        .HasColumnType("longtext");

                    b.Property<long>("UsciteAmbetto")
                        .HasColumnType("bigint");

                    b.Property<long>("UsciteAmbo")
                        .HasColumnType("bigint");

                    b.Property<long>("UsciteCinquina")
                        .HasColumnType("bigint");

                    b.Property<long>("UsciteEstratto")
                        .HasColumnType("bigint");

                    b.Property<long>("UsciteEstrattoDeterminato")
                        .HasColumnType("bigint");

                    b.Property<long>("UsciteQuaterna")
                        .HasColumnType("bigint");

                    b.Property<long>("UsciteTerno")
                        .HasColumnType("bigint");

                    b.Property<double>("VincitaAmbetto")
                        .HasColumnType("double");

                    b.Property<double>("VincitaAmbo")
                        .HasColumnType("double");

                    b.Property<double>("VincitaCinquina")
                        .HasColumnType("double");

                    b.Property<double>("VincitaEstratto")
                        .HasColumnType("double");

                    b.Property<double>("VincitaEstrattoDeterminato")
                        .HasColumnType("double");

                    b.Property<double>("VincitaQuaterna")
                        .HasColumnType("double");

                    b.Property<double>("VincitaTerno")
                        .HasColumnType("double");

                    b.HasKey("GiocataSchedinaVincitaId");

                    b.HasIndex("GiocataSchedinaId");

                    b.ToTable("GiocateSchedineVincite");
                });

            // One-to-one with Giocata: the unique index on GiocataId allows at most one sistema
            // per play.
            modelBuilder.Entity("RalmeLin.Models.GiocataSistema", b =>
                {
                    b.Property<int>("GiocataSistemaId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    b.Property<long>("CombinazioniSistemaIntegrale")
                        .HasColumnType("bigint");

                    b.Property<long>("CombinazioniSistemaRidotto")
                        .HasColumnType("bigint");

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

                    // Unique, so a second GiocataSistema for the same GiocataId fails on insert.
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

            // Carries two parents from the same tree, GiocataId and GiocataSchedinaId; the schema
            // does not force the ticket to belong to that same Giocata.
            modelBuilder.Entity("RalmeLin.Models.GiocataSortitaImporto", b =>
                {
                    b.Property<int>("GiocataSortitaImportoId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    b.Property<int>("GiocataId")
                        .HasColumnType("int");

                    // Non-nullable; the foreign key below makes every row point at an existing
                    // ticket.
                    b.Property<int>("GiocataSchedinaId")
                        .HasColumnType("int");

                    b.Property<int>("ImportoId")
                        .HasColumnType("int");

                    b.Property<int>("SortitaId")
                        .HasColumnType("int");

                    b.HasKey("GiocataSortitaImportoId");

                    b.HasIndex("GiocataId");

                    b.HasIndex("GiocataSchedinaId");

                    b.HasIndex("ImportoId");

                    b.HasIndex("SortitaId");

                    b.ToTable("GiocateSortiteImporti");
                });

            modelBuilder.Entity("RalmeLin.Models.Importo", b =>
                {
                    b.Property<int>("ImportoId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    // Despite its name this is a double amount, not text.
                    b.Property<double>("NomeImporto")
                        .HasColumnType("double");

                    b.HasKey("ImportoId");

                    b.ToTable("Importi");
                });

            // Snake-case column names and the null schema map this entity onto an existing table.
            modelBuilder.Entity("RalmeLin.Models.RefreshToken", b =>
                {
                    b.Property<int>("TokenId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("token_id");

                    b.Property<DateTime>("ExpiryDate")
                        .HasColumnType("datetime")
                        .HasColumnName("expiry_date");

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

                    // The null schema argument keeps the provider default schema.
                    b.ToTable("RefreshToken", (string)null);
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

                    // SqlServer:Clustered is a SQL Server annotation; the MySQL provider does not
                    // use it, but it stays in the model so comparisons match.
                    b.HasKey("RoleId")
                        .HasName("PK_RoleId")
                        .HasAnnotation("SqlServer:Clustered", false);

                    b.ToTable("Role", (string)null);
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

            // One-to-one with Giocata through the unique GiocataId index; Spesa is required while
            // Ricavo, Vincita and ROI stay null until known.
            modelBuilder.Entity("RalmeLin.Models.Salvadanaio", b =>
                {
                    b.Property<int>("SalvadanaioId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    b.Property<int>("GiocataId")
                        .HasColumnType("int");

                    b.Property<double?>("Performance_ROI")
                        .HasColumnType("double");

                    b.Property<double?>("Ricavo")
                        .HasColumnType("double");

                    b.Property<double>("Spesa")
                        .HasColumnType("double");

                    b.Property<double?>("Vincita")
                        .HasColumnType("double");

                    b.HasKey("SalvadanaioId");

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

            // Required EmailAddress, Password and Source; name fields are optional with fixed
            // maximum lengths.
            modelBuilder.Entity("RalmeLin.Models.User", b =>
                {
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

                    b.Property<DateTime?>("HireDate")
                        .HasColumnType("datetime")
                        .HasColumnName("hire_date");

                    b.Property<string>("LastName")
                        .HasMaxLength(30)
                        .IsUnicode(false)
                        .HasColumnType("varchar(30)")
                        .HasColumnName("last_name");

                    // Fixed-length char(1), so at most one character.
                    b.Property<string>("MiddleName")
                        .IsFixedLength()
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

                    b.HasKey("UserId")
                        .HasName("PK_UserId")
                        .HasAnnotation("SqlServer:Clustered", false);

                    b.HasIndex("RoleId");

                    b.ToTable("User", (string)null);
                });

            // Relationships are declared in a separate pass after all entities and their keys
            // exist.
            modelBuilder.Entity("RalmeLin.Models.Giocata", b =>
                {
                    // Deleting a StatoGiocata, TipoGiocata or User deletes their Giocate and
                    // everything that cascades from them.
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

            modelBuilder.Entity("RalmeLin.Models.GiocataSchedina", b =>
                {
                    // Deleting a Giocata deletes its tickets, which in turn delete their vincite
                    // and sortite-importi.
                    b.HasOne("RalmeLin.Models.Giocata", "Giocate")
                        .WithMany("GiocateSchedine")
                        .HasForeignKey("GiocataId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Giocate");
                });

            modelBuilder.Entity("RalmeLin.Models.GiocataSchedinaVincita", b =>
                {
                    b.HasOne("RalmeLin.Models.GiocataSchedina", "GiocateSchedine")
                        .WithMany("GiocateSchedineVincite")
                        .HasForeignKey("GiocataSchedinaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("GiocateSchedine");
                });

            modelBuilder.Entity("RalmeLin.Models.GiocataSistema", b =>
                {
                    // Both sides must name GiocataSistema as the dependent for the one-to-one key
                    // to sit on GiocataSistema.GiocataId.
                    b.HasOne("RalmeLin.Models.Giocata", "Giocate")
                        .WithOne("GiocateSistema")
                        .HasForeignKey("RalmeLin.Models.GiocataSistema", "GiocataId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Giocate");
                });

            modelBuilder.Entity("RalmeLin.Models.GiocataSistemaGruppo", b =>
                {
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
                    // GiocateSortiteImporti rows can be reached from Giocata both directly and
                    // through GiocataSchedina, both with cascade; MySQL accepts these multiple
                    // cascade paths.
                    b.HasOne("RalmeLin.Models.Giocata", "Giocata")
                        .WithMany("GiocateSortiteImporti")
                        .HasForeignKey("GiocataId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Matches the key added in Up: required and cascading from GiocateSchedina.
                    b.HasOne("RalmeLin.Models.GiocataSchedina", "GiocataSchedina")
                        .WithMany("GiocateSortiteImporti")
                        .HasForeignKey("GiocataSchedinaId")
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

                    b.Navigation("GiocataSchedina");

                    b.Navigation("Importo");

                    b.Navigation("Sortita");
                });

            modelBuilder.Entity("RalmeLin.Models.RefreshToken", b =>
                {
                    // The fixed constraint name must match the one already in the database, or a
                    // later migration would try to rename it.
                    b.HasOne("RalmeLin.Models.User", "User")
                        .WithMany("RefreshTokens")
                        .HasForeignKey("UserId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("FK__RefreshTo__user___60FC61CA");

                    b.Navigation("User");
                });

            modelBuilder.Entity("RalmeLin.Models.Salvadanaio", b =>
                {
                    b.HasOne("RalmeLin.Models.Giocata", "Giocate")
                        .WithOne("Salvadanaio")
                        .HasForeignKey("RalmeLin.Models.Salvadanaio", "GiocataId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Giocate");
                });

            modelBuilder.Entity("RalmeLin.Models.User", b =>
                {
                    // Deleting a Role deletes its users, and through them their tokens and
                    // Giocate.
                    b.HasOne("RalmeLin.Models.Role", "Role")
                        .WithMany("Users")
                        .HasForeignKey("RoleId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("FK__User__role_id__6E565CE8");

                    b.Navigation("Role");
                });

            // Collection and reference navigations on the principal side must agree with the
            // WithMany/WithOne names used above.
            modelBuilder.Entity("RalmeLin.Models.Giocata", b =>
                {
                    b.Navigation("GiocateRuote");

                    b.Navigation("GiocateSchedine");

                    b.Navigation("GiocateSistema");

                    b.Navigation("GiocateSortiteImporti");

                    b.Navigation("Salvadanaio");
                });

            modelBuilder.Entity("RalmeLin.Models.GiocataSchedina", b =>
                {
                    b.Navigation("GiocateSchedineVincite");

                    b.Navigation("GiocateSortiteImporti");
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
