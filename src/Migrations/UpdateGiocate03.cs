/*
 * Re-points the two foreign keys on the GiocateRuote link table so that each column references its
 * matching table: GiocataId to Giocate.GiocataId and RuotaId to Ruote.RuotaId. Up drops the two
 * earlier constraints and then adds the new pair. Down drops the new pair and puts back the
 * earlier pairing, in which RuotaId referenced Giocate and GiocataId referenced Ruote.
 * BuildTargetModel records the whole entity model as it stands once Up has run, with MySQL column
 * types, keys, indexes and cascading relationships. EF Core compares that recorded model with the
 * current one when it scaffolds the next migration.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace RalmeLin.Migrations
{
    /// <summary>
    /// The DbContext attribute binds this migration to that context type, so the tools list and
    /// apply it only for that context. The Migration attribute gives the identifier stored in the
    /// migrations history table, and the sort order of that identifier fixes when this step runs
    /// relative to the others.
    /// </summary>
    [DbContext(typeof(Models.DratetorLottoDBContext))]
    [Migration("20210728090200_UpdateGiocate03")]
    public class UpdateGiocate03 : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Both old constraints are dropped before either new one is added. The new ones use
            // the same two columns, so if an old constraint stayed, every RuotaId or GiocataId
            // value would have to exist in both the old and the new target table at once.
            migrationBuilder.DropForeignKey(
                name: "FK_GiocateRuote_Giocate_RuotaId",
                table: "GiocateRuote");

            migrationBuilder.DropForeignKey(
                name: "FK_GiocateRuote_Ruote_GiocataId",
                table: "GiocateRuote");

            // Adding the constraint makes the database check the rows already in GiocateRuote, so
            // every existing GiocataId must match a Giocate row, or this step fails; for example,
            // a link row with GiocataId 5 needs a Giocate row whose GiocataId is 5. Deleting a
            // Giocate row then removes its link rows, while key updates are not cascaded.
            migrationBuilder.AddForeignKey(
                name: "FK_GiocateRuote_Giocate_GiocataId",
                table: "GiocateRuote",
                column: "GiocataId",
                principalTable: "Giocate",
                principalColumn: "GiocataId",
                onDelete: ReferentialAction.Cascade,
                onUpdate: ReferentialAction.NoAction);

            // Same rule for RuotaId against Ruote: existing values must already match a RuotaId
            // there, and deleting a Ruote row removes every link row that uses it.
            migrationBuilder.AddForeignKey(
                name: "FK_GiocateRuote_Ruote_RuotaId",
                table: "GiocateRuote",
                column: "RuotaId",
                principalTable: "Ruote",
                principalColumn: "RuotaId",
                onDelete: ReferentialAction.Cascade,
                onUpdate: ReferentialAction.NoAction);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down mirrors Up's order: it drops the new pair first so that the earlier constraints
            // can be recreated on the same columns without both sets being active together.
            migrationBuilder.DropForeignKey(
                name: "FK_GiocateRuote_Giocate_GiocataId",
                table: "GiocateRuote");

            migrationBuilder.DropForeignKey(
                name: "FK_GiocateRuote_Ruote_RuotaId",
                table: "GiocateRuote");

            // Restores the earlier pairing in which RuotaId references Giocate.GiocataId. Existing
            // rows must satisfy it again, so a row with RuotaId 3 needs a Giocate row whose
            // GiocataId is 3, or recreating the constraint fails.
            migrationBuilder.AddForeignKey(
                name: "FK_GiocateRuote_Giocate_RuotaId",
                table: "GiocateRuote",
                column: "RuotaId",
                principalTable: "Giocate",
                principalColumn: "GiocataId",
                onDelete: ReferentialAction.Cascade,
                onUpdate: ReferentialAction.NoAction);

            // Likewise restores GiocataId referencing Ruote.RuotaId with cascade on delete.
            // Deleting Ruote row 2 would then remove every link row whose GiocataId is 2.
            migrationBuilder.AddForeignKey(
                name: "FK_GiocateRuote_Ruote_GiocataId",
                table: "GiocateRuote",
                column: "GiocataId",
                principalTable: "Ruote",
                principalColumn: "RuotaId",
                onDelete: ReferentialAction.Cascade,
                onUpdate: ReferentialAction.NoAction);
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // EF Core shortens the names it generates for keys, indexes and constraints to at most
            // 64 characters, so that they fit the limit set by this annotation.
            modelBuilder
                .HasAnnotation("Relational:MaxIdentifierLength", 64)
                .HasAnnotation("ProductVersion", "5.0.8");

            modelBuilder.Entity("RalmeLin.Models.Estrazioni", b =>
                {
                    // ValueGeneratedOnAdd lets the database assign the key on insert, so new rows
                    // are saved without a caller-supplied EstrazioneId.
                    b.Property<int>("EstrazioneId")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("EstrazioneId")
                        .HasColumnType("int");

                    // The date column type keeps only the day, so any time of day on the DateTime
                    // is dropped when it is stored.
                    b.Property<DateTime>("DataEstrazione")
                        .HasColumnType("date");

                    // Each drawn number is a required string of at most two characters: a value
                    // such as "07" fits, while any three-character string exceeds varchar(2).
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

                    // Ruota here is a two-character string column, not a reference to the Ruote
                    // table; no relationship below links Estrazioni to any other entity.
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

                    // The bool is stored as tinyint(1), holding 0 or 1.
                    b.Property<bool>("Attiva")
                        .HasColumnType("tinyint(1)");

                    // datetime(6) keeps fractional seconds down to microseconds, unlike the plain
                    // datetime columns on RefreshToken and User.
                    b.Property<DateTime>("DataGiocata")
                        .HasColumnType("datetime(6)");

                    // Neither NomeGiocata nor Numeri calls IsRequired, so both are nullable
                    // longtext with no length cap.
                    b.Property<string>("NomeGiocata")
                        .HasColumnType("longtext");

                    b.Property<string>("Numeri")
                        .HasColumnType("longtext");

                    b.Property<int>("TipoGiocataId")
                        .HasColumnType("int");

                    b.Property<int>("UserId")
                        .HasColumnType("int");

                    b.HasKey("GiocataId");

                    // Indexes on both foreign key columns back the joins and lookups by game type
                    // and by user.
                    b.HasIndex("TipoGiocataId");

                    b.HasIndex("UserId");

                    b.ToTable("Giocate");
                });

            modelBuilder.Entity("RalmeLin.Models.GiocataRuota", b =>
                {
                    // GiocataRuota has its own generated key, and no unique index covers the
                    // (GiocataId, RuotaId) pair, so the same Giocata and Ruota may be linked by
                    // more than one row.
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

            modelBuilder.Entity("RalmeLin.Models.GiocataSortitaImporto", b =>
                {
                    // There is no generated key here: GiocataId, SortitaId and ImportoId together
                    // form the key, so each combination appears at most once.
                    b.Property<int>("GiocataId")
                        .HasColumnType("int");

                    b.Property<int>("SortitaId")
                        .HasColumnType("int");

                    b.Property<int>("ImportoId")
                        .HasColumnType("int");

                    // GiocataSortitaImportoId is an ordinary int column, neither generated nor
                    // part of the key, so callers must set it themselves.
                    b.Property<int>("GiocataSortitaImportoId")
                        .HasColumnType("int");

                    b.HasKey("GiocataId", "SortitaId", "ImportoId");

                    // Only ImportoId and SortitaId get separate indexes; GiocataId leads the
                    // composite key, whose index already serves lookups by it.
                    b.HasIndex("ImportoId");

                    b.HasIndex("SortitaId");

                    b.ToTable("GiocateSortiteImporti");
                });

            modelBuilder.Entity("RalmeLin.Models.Importo", b =>
                {
                    b.Property<int>("ImportoId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    // The amount is stored as a double, so it is a binary floating-point value
                    // rather than an exact decimal.
                    b.Property<double>("NomeImporto")
                        .HasColumnType("double");

                    b.HasKey("ImportoId");

                    b.ToTable("Importi");
                });

            modelBuilder.Entity("RalmeLin.Models.RefreshToken", b =>
                {
                    // RefreshToken properties map to snake_case column names, for example TokenId
                    // to token_id.
                    b.Property<int>("TokenId")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("token_id")
                        .HasColumnType("int");

                    b.Property<DateTime>("ExpiryDate")
                        .HasColumnName("expiry_date")
                        .HasColumnType("datetime");

                    // The token is required, non-Unicode and capped at 200 characters.
                    b.Property<string>("Token")
                        .IsRequired()
                        .HasMaxLength(200)
                        .IsUnicode(false)
                        .HasColumnName("token")
                        .HasColumnType("varchar(200)");

                    b.Property<int>("UserId")
                        .HasColumnName("user_id")
                        .HasColumnType("int");

                    b.HasKey("TokenId");

                    b.HasIndex("UserId");

                    b.ToTable("RefreshToken");
                });

            modelBuilder.Entity("RalmeLin.Models.Role", b =>
                {
                    b.Property<int>("RoleId")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("RoleId")
                        .HasColumnType("int");

                    b.Property<string>("RoleDesc")
                        .IsRequired()
                        .HasMaxLength(50)
                        .IsUnicode(false)
                        .HasColumnName("RoleDesc")
                        .HasColumnType("varchar(50)");

                    // The Role key carries the fixed name PK_RoleId and is marked non-clustered;
                    // both annotations are kept in this model.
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
                        .HasColumnName("UserId")
                        .HasColumnType("int");

                    b.Property<string>("EmailAddress")
                        .IsRequired()
                        .HasMaxLength(100)
                        .IsUnicode(false)
                        .HasColumnName("EmailAddress")
                        .HasColumnType("varchar(100)");

                    // FirstName and LastName are optional, with caps of 20 and 30 characters.
                    b.Property<string>("FirstName")
                        .HasMaxLength(20)
                        .IsUnicode(false)
                        .HasColumnName("first_name")
                        .HasColumnType("varchar(20)");

                    b.Property<DateTime?>("HireDate")
                        .HasColumnName("hire_date")
                        .HasColumnType("datetime");

                    b.Property<string>("LastName")
                        .HasMaxLength(30)
                        .IsUnicode(false)
                        .HasColumnName("last_name")
                        .HasColumnType("varchar(30)");

                    // MiddleName is a fixed-length char(1), holding a single character or null.
                    b.Property<string>("MiddleName")
                        .HasMaxLength(1)
                        .IsUnicode(false)
                        .IsFixedLength(true)
                        .HasColumnName("middle_name")
                        .HasColumnType("char(1)");

                    // Password and Source are required non-Unicode strings of at most 100
                    // characters each.
                    b.Property<string>("Password")
                        .IsRequired()
                        .HasMaxLength(100)
                        .IsUnicode(false)
                        .HasColumnName("password")
                        .HasColumnType("varchar(100)");

                    b.Property<int>("RoleId")
                        .HasColumnName("RoleId")
                        .HasColumnType("int");

                    b.Property<string>("Source")
                        .IsRequired()
                        .HasMaxLength(100)
                        .IsUnicode(false)
                        .HasColumnName("source")
                        .HasColumnType("varchar(100)");

                    // The User key is likewise named PK_UserId and marked non-clustered.
                    b.HasKey("UserId")
                        .HasName("PK_UserId")
                        .IsClustered(false);

                    b.HasIndex("RoleId");

                    b.ToTable("User");
                });

            modelBuilder.Entity("RalmeLin.Models.Giocata", b =>
                {
                    // Every relationship in this model cascades on delete. Deleting a TipoGiocata
                    // removes its Giocate, and through them their GiocateRuote and
                    // GiocateSortiteImporti rows.
                    b.HasOne("RalmeLin.Models.TipoGiocata", "TipiGiocata")
                        .WithMany("Giocate")
                        .HasForeignKey("TipoGiocataId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a User removes all of that user's Giocate, together with their link
                    // rows.
                    b.HasOne("RalmeLin.Models.User", "Users")
                        .WithMany("Giocate")
                        .HasForeignKey("UserId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("TipiGiocata");

                    b.Navigation("Users");
                });

            modelBuilder.Entity("RalmeLin.Models.GiocataRuota", b =>
                {
                    // This pairing matches the constraints that Up creates: GiocataId points to
                    // Giocata and RuotaId points to Ruota.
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

            modelBuilder.Entity("RalmeLin.Models.GiocataSortitaImporto", b =>
                {
                    // A GiocateSortiteImporti row is removed when its Giocata, Importo or Sortita
                    // is deleted, since all three of its required references cascade.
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
                    // The constraint keeps the explicit name given here instead of the FK_ name EF
                    // Core would otherwise generate; deleting a User also removes its
                    // RefreshTokens.
                    b.HasOne("RalmeLin.Models.User", "User")
                        .WithMany("RefreshTokens")
                        .HasForeignKey("UserId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("FK__RefreshTo__user___60FC61CA");

                    b.Navigation("User");
                });

            modelBuilder.Entity("RalmeLin.Models.User", b =>
                {
                    // Deleting a Role cascades to its Users and from there to their Giocate and
                    // RefreshTokens, so one Role delete can remove a large part of the data.
                    b.HasOne("RalmeLin.Models.Role", "Role")
                        .WithMany("Users")
                        .HasForeignKey("RoleId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("FK__User__role_id__6E565CE8");

                    b.Navigation("Role");
                });

            // These later blocks declare the collection side of the relationships configured
            // above. Each name must match the one passed to WithMany there, so that both ends
            // resolve to the same relationship.
            modelBuilder.Entity("RalmeLin.Models.Giocata", b =>
                {
                    b.Navigation("GiocateRuote");

                    b.Navigation("GiocateSortiteImporti");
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

            modelBuilder.Entity("RalmeLin.Models.TipoGiocata", b =>
                {
                    b.Navigation("Giocate");
                });

            // User holds two collections, Giocate and RefreshTokens, matching the two
            // relationships above that point to it.
            modelBuilder.Entity("RalmeLin.Models.User", b =>
                {
                    b.Navigation("Giocate");

                    b.Navigation("RefreshTokens");
                });
#pragma warning restore 612, 618
        }
    }
}
