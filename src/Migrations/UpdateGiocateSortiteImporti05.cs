/*
 * Removes the GiocataSchedinaId link from the GiocateSortiteImporti table and records the EF Core
 * model as it stands afterwards. Up drops the foreign key to GiocateSchedina, then its index, then
 * the column. Down restores them in reverse order: column first, index next, foreign key last.
 * BuildTargetModel describes every entity, column type, index and relationship after Up has run,
 * and EF Core takes it as this migration's target model instead of reading the database. In that
 * model GiocataSortitaImporto links only to Giocata, Importo and Sortita.
 */
using System;
using RalmeLin.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace RalmeLin.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DratetorLottoDBContext))]
    [Migration("20221201102716_UpdateGiocateSortiteImporti05")]
    public class UpdateGiocateSortiteImporti05 : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The constraint has to go first. The column types in this model are MySQL types, and
            // MySQL will not drop an index that a foreign key still relies on, nor a column that a
            // constraint still references. Dropping the column first would therefore fail.
            migrationBuilder.DropForeignKey(
                name: "FK_GiocateSortiteImporti_GiocateSchedina_GiocataSchedinaId",
                table: "GiocateSortiteImporti");

            // The index can be dropped only now that the foreign key that used it is gone. It has
            // to go before the column it covers.
            migrationBuilder.DropIndex(
                name: "IX_GiocateSortiteImporti_GiocataSchedinaId",
                table: "GiocateSortiteImporti");

            // Dropping the column also deletes every stored GiocataSchedinaId value. Down
            // recreates the column but cannot bring those values back.
            migrationBuilder.DropColumn(
                name: "GiocataSchedinaId",
                table: "GiocateSortiteImporti");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The column comes back non-nullable with a default of 0, so every row already in
            // GiocateSortiteImporti gets 0 in this column. The foreign key added below is checked
            // against those values when it is created.
            migrationBuilder.AddColumn<int>(
                name: "GiocataSchedinaId",
                table: "GiocateSortiteImporti",
                type: "int",
                nullable: false,
                defaultValue: 0);

            // The index is created before the foreign key so that MySQL can use it for the
            // constraint instead of building its own. It keeps the same name that Up dropped.
            migrationBuilder.CreateIndex(
                name: "IX_GiocateSortiteImporti_GiocataSchedinaId",
                table: "GiocateSortiteImporti",
                column: "GiocataSchedinaId");

            // Same constraint name and target as the one Up drops. With Cascade, deleting a
            // GiocateSchedina row also deletes the GiocateSortiteImporti rows that point to it.
            migrationBuilder.AddForeignKey(
                name: "FK_GiocateSortiteImporti_GiocateSchedina_GiocataSchedinaId",
                table: "GiocateSortiteImporti",
                column: "GiocataSchedinaId",
                principalTable: "GiocateSchedina",
                principalColumn: "GiocataSchedinaId",
                onDelete: ReferentialAction.Cascade);
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // MaxIdentifierLength 64 is MySQL's limit on table, column, index and constraint
            // names. EF Core shortens any longer name it builds to fit.
            modelBuilder
                .HasAnnotation("ProductVersion", "6.0.10")
                .HasAnnotation("Relational:MaxIdentifierLength", 64);

            // Each Entity block keys an entity by its full type name string. That lets the model
            // be described without the CLR types. The relationships are configured in later blocks
            // for the same names.
            modelBuilder.Entity("RalmeLin.Models.Estrazioni", b =>
                {
                    b.Property<int>("EstrazioneId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("EstrazioneId");

                    // The date column type keeps only the calendar day. A DateTime with a time of
                    // day is read back at midnight.
                    b.Property<DateTime>("DataEstrazione")
                        .HasColumnType("date");

                    // Required and limited to two characters. For example, "7" or "90" fits, but a
                    // three-character value is longer than the varchar(2) column allows. The other
                    // four Estrazione columns below and Ruota follow the same rule.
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

                    // EstrazioneId is configured with ValueGeneratedOnAdd, so the database assigns
                    // it on insert.
                    b.HasKey("EstrazioneId");

                    b.ToTable("Estrazioni");
                });

            // Giocata is the hub of the model. Schedine, sistemi, ruote, sortite/importi and the
            // salvadanaio all hang off it through GiocataId, and it depends in turn on
            // StatoGiocata, TipoGiocata and User.
            modelBuilder.Entity("RalmeLin.Models.Giocata", b =>
                {
                    b.Property<int>("GiocataId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    // bool is stored as tinyint(1), so the column holds 0 or 1.
                    b.Property<bool>("Attiva")
                        .HasColumnType("tinyint(1)");

                    // DataGiocata is nullable, while DataInserimento below is not. datetime(6)
                    // keeps microsecond precision.
                    b.Property<DateTime?>("DataGiocata")
                        .HasColumnType("datetime(6)");

                    b.Property<DateTime>("DataInserimento")
                        .HasColumnType("datetime(6)");

                    b.Property<string>("NoteGiocata")
                        .HasColumnType("longtext");

                    // Numeri is free text in longtext with no length limit. The model does not say
                    // how the numbers inside it are separated.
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

                    // One index for each foreign key column. EF Core adds these for the
                    // relationships configured further down.
                    b.HasIndex("StatoGiocataId");

                    b.HasIndex("TipoGiocataId");

                    b.HasIndex("UserId");

                    b.ToTable("Giocate");
                });

            // GiocataRuota is a join row that pairs one Giocata with one Ruota. Nothing here makes
            // that pair unique, so the same pair can be stored more than once.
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

            // Each schedina belongs to exactly one Giocata. A Giocata can have many, because the
            // index on GiocataId below is not unique.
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

                    // Each Posta value is a non-nullable double, so a bet type that was not played
                    // is stored as 0 rather than null. The two Totale columns further down are
                    // separate stored values; nothing in the model derives them from the Posta
                    // columns.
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

                    b.Property<double>("TotalePostaSchedina")
                        .HasColumnType("double");

                    b.Property<double>("TotaleVincitaSchedina")
                        .HasColumnType("double");

                    b.HasKey("GiocataSchedinaId");

                    b.HasIndex("GiocataId");

                    b.ToTable("GiocateSchedina");
                });

            // Holds the results for one schedina. The Uscite columns are bigint counts and the
            // Vincita columns are double amounts, one pair for each bet type.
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

            // GiocataSistema stores the figures for a system bet: the combination counts (bigint),
            // the costs, the reduction ratio, and the minimum and maximum win (double).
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

                    // The unique index allows at most one GiocataSistema row for each Giocata.
                    // That is what backs the one-to-one relationship configured further down.
                    b.HasIndex("GiocataId")
                        .IsUnique();

                    b.ToTable("GiocateSistema");
                });

            // Gruppi and Raggruppamenti each store a longtext value per row. Both point to their
            // GiocataSistema through a non-unique index, so a sistema can own many of each.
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

            // After this migration the row links to a Giocata, an Importo and a Sortita. The
            // GiocataSchedinaId column that Up drops is no longer part of it.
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

                    // NomeImporto is typed double even though the name suggests text. The value is
                    // numeric in the database.
                    b.Property<double>("NomeImporto")
                        .HasColumnType("double");

                    b.HasKey("ImportoId");

                    b.ToTable("Importi");
                });

            // RefreshToken maps its properties to snake_case column names through HasColumnName,
            // and the C# property names stay unchanged.
            modelBuilder.Entity("RalmeLin.Models.RefreshToken", b =>
                {
                    b.Property<int>("TokenId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("token_id");

                    b.Property<DateTime>("ExpiryDate")
                        .HasColumnType("datetime")
                        .HasColumnName("expiry_date");

                    // The token is required, stored as non-Unicode varchar(200), so longer tokens
                    // do not fit the column.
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

                    // The null schema puts the table in the connection's default schema.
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

                    // The primary key has an explicit name, PK_RoleId. The Clustered annotation
                    // carries a SqlServer prefix, and the column types used here are MySQL's.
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

            // Salvadanaio keeps money figures for one Giocata. Spesa is required. Performance_ROI,
            // Ricavo and Vincita are nullable, so they can be empty until they are known.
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

                    // The unique index enforces at most one Salvadanaio for each Giocata, matching
                    // the WithOne relationship below.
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

            // User mixes column naming styles: some columns keep their property names (UserId,
            // EmailAddress, RoleId), and others are renamed to snake_case (first_name, password,
            // source).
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

                    // FirstName and LastName are optional but capped at 20 and 30 characters, and
                    // they are stored without Unicode.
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

                    // MiddleName is a fixed-length char(1). It holds a single character, such as
                    // an initial.
                    b.Property<string>("MiddleName")
                        .IsFixedLength(true)
                        .HasMaxLength(1)
                        .IsUnicode(false)
                        .HasColumnType("char(1)")
                        .HasColumnName("middle_name");

                    // Password is required and capped at 100 characters.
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

                    // Like Role, the key has an explicit name, and the annotation uses the
                    // SqlServer prefix.
                    b.HasKey("UserId")
                        .HasName("PK_UserId")
                        .HasAnnotation("SqlServer:Clustered", false);

                    b.HasIndex("RoleId");

                    b.ToTable("User", (string)null);
                });

            // The relationship blocks start here. Every relationship in this model is required and
            // uses Cascade. Deletes therefore chain: removing a Role removes its Users, which
            // removes their Giocate, which removes their schedine, sistemi, ruote, sortite/importi
            // and salvadanaio rows, and their children in turn.
            modelBuilder.Entity("RalmeLin.Models.Giocata", b =>
                {
                    // The navigation on Giocata is named StatiGiocata but holds a single
                    // StatoGiocata. Code has to use that name as it stands.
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

            // GiocataRuota needs both parents. Deleting either a Giocata or a Ruota removes the
            // join rows that point to it.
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

            // The single-parent navigation is named Giocate. Its inverse collection on Giocata is
            // GiocateSchedine.
            modelBuilder.Entity("RalmeLin.Models.GiocataSchedina", b =>
                {
                    b.HasOne("RalmeLin.Models.Giocata", "Giocate")
                        .WithMany("GiocateSchedine")
                        .HasForeignKey("GiocataId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Giocate");
                });

            modelBuilder.Entity("RalmeLin.Models.GiocataSchedinaVincita", b =>
                {
                    // Deleting a schedina also deletes its result rows in GiocateSchedineVincite.
                    b.HasOne("RalmeLin.Models.GiocataSchedina", "GiocateSchedine")
                        .WithMany("GiocateSchedineVincite")
                        .HasForeignKey("GiocataSchedinaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("GiocateSchedine");
                });

            modelBuilder.Entity("RalmeLin.Models.GiocataSistema", b =>
                {
                    // In a one-to-one relationship, HasForeignKey has to name the dependent type
                    // so EF Core knows GiocataSistema holds the key. The unique index on GiocataId
                    // enforces the "one".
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
                    // The collection name on GiocataSistema is GiocateSistemiRaggruppamenti, which
                    // differs from the table name GiocateSistemaRaggruppamenti. Use each where it
                    // applies.
                    b.HasOne("RalmeLin.Models.GiocataSistema", "GiocateSistema")
                        .WithMany("GiocateSistemiRaggruppamenti")
                        .HasForeignKey("GiocataSistemaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("GiocateSistema");
                });

            // These three required links match the remaining foreign key columns. No relationship
            // to GiocataSchedina is declared here any longer, which matches Up.
            modelBuilder.Entity("RalmeLin.Models.GiocataSortitaImporto", b =>
                {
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

            // The constraint name is set explicitly, so EF Core uses that exact name rather than
            // building its own FK_ name.
            modelBuilder.Entity("RalmeLin.Models.RefreshToken", b =>
                {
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
                    // As with GiocataSistema, naming Salvadanaio in HasForeignKey makes it the
                    // dependent side of the one-to-one with Giocata.
                    b.HasOne("RalmeLin.Models.Giocata", "Giocate")
                        .WithOne("Salvadanaio")
                        .HasForeignKey("RalmeLin.Models.Salvadanaio", "GiocataId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Giocate");
                });

            // The constraint name is explicit here too, as with RefreshToken.
            modelBuilder.Entity("RalmeLin.Models.User", b =>
                {
                    b.HasOne("RalmeLin.Models.Role", "Role")
                        .WithMany("Users")
                        .HasForeignKey("RoleId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("FK__User__role_id__6E565CE8");

                    b.Navigation("Role");
                });

            // These blocks only declare the principal-side navigations. Their relationships were
            // already configured from the dependent side above, so no keys or delete behaviour
            // change here.
            modelBuilder.Entity("RalmeLin.Models.Giocata", b =>
                {
                    b.Navigation("GiocateRuote");

                    b.Navigation("GiocateSchedine");

                    b.Navigation("GiocateSistema");

                    b.Navigation("GiocateSortiteImporti");

                    b.Navigation("Salvadanaio");
                });

            // GiocateSchedineVincite is the inverse of the GiocateSchedine navigation configured
            // on GiocataSchedinaVincita.
            modelBuilder.Entity("RalmeLin.Models.GiocataSchedina", b =>
                {
                    b.Navigation("GiocateSchedineVincite");
                });

            // Both collections are inverses of the GiocateSistema navigation configured on the
            // gruppo and raggruppamento entities.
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

            // User's Giocate and RefreshTokens collections are the inverses of the relationships
            // above, both of which delete on cascade when a User is removed.
            modelBuilder.Entity("RalmeLin.Models.User", b =>
                {
                    b.Navigation("Giocate");

                    b.Navigation("RefreshTokens");
                });
#pragma warning restore 612, 618
        }
    }
}
