/*
 * Up first reshapes the existing Giocate and Salvadanai columns. It then creates GiocateSchedina
 * and its child GiocateSchedineVincite, and only after both tables exist does it link
 * GiocateSortiteImporti to a slip by column, index and foreign key. Down walks the same steps
 * backwards: it removes the new link before the tables it points at, drops the child table before
 * its parent, and then restores the old column shapes. All three new foreign keys cascade, so
 * deleting a play removes its slips, and removing a slip removes its winnings rows and its
 * GiocateSortiteImporti rows.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using RalmeLin.Models;

#nullable disable

namespace RalmeLin.Migrations
{
    /// <summary>
    /// Brings the schema from UpdateSalvadanaio05 to the one that UpdateGiocateSortiteImporti05 finds: the slips
    /// (GiocateSchedina) with their winnings, each GiocateSortiteImporti row tied to a slip, the notes and check flag
    /// of a play, and a piggy bank whose Vincita and Ricavo may be unknown yet, beside its Performance_ROI.
    /// </summary>
    [DbContext(typeof(DratetorLottoDBContext))]
    [Migration("20221201100000_AddGiocateSchedine")]
    public class AddGiocateSchedine : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards its values; Down adds a NomeGiocata column back, but
            // every row then holds NULL there.
            migrationBuilder.DropColumn(
                name: "NomeGiocata",
                table: "Giocate");

            // Nullable with no default, so rows already in Giocate get NULL notes.
            migrationBuilder.AddColumn<string>(
                name: "NoteGiocata",
                table: "Giocate",
                type: "longtext",
                nullable: true);

            // The column is NOT NULL, so a default is needed to fill existing rows: each play
            // already stored starts as false. tinyint(1) is how MySQL stores a bool.
            migrationBuilder.AddColumn<bool>(
                name: "Verificata",
                table: "Giocate",
                type: "tinyint(1)",
                nullable: false,
                defaultValue: false);

            // Only nullability changes and the type stays double, so stored values are kept and
            // new rows may leave Vincita as NULL.
            migrationBuilder.AlterColumn<double>(
                name: "Vincita",
                table: "Salvadanai",
                type: "double",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "double");

            // Same change as Vincita, applied to Ricavo.
            migrationBuilder.AlterColumn<double>(
                name: "Ricavo",
                table: "Salvadanai",
                type: "double",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "double");

            // Nullable, so existing piggy banks get NULL and no default is needed.
            migrationBuilder.AddColumn<double>(
                name: "Performance_ROI",
                table: "Salvadanai",
                type: "double",
                nullable: true);

            // Each slip belongs to one play through the required GiocataId. The stakes, total
            // stake and total winnings are required doubles, while numbers, wheels, receipt
            // details, the play date at the shop and the image may be NULL.
            migrationBuilder.CreateTable(
                name: "GiocateSchedina",
                columns: table => new
                {
                    GiocataSchedinaId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    GiocataId = table.Column<int>(type: "int", nullable: false),
                    Numeri = table.Column<string>(type: "longtext", nullable: true),
                    Ruote = table.Column<string>(type: "longtext", nullable: true),
                    PostaEstratto = table.Column<double>(type: "double", nullable: false),
                    PostaEstrattoDeterminato = table.Column<double>(type: "double", nullable: false),
                    PostaAmbo = table.Column<double>(type: "double", nullable: false),
                    PostaAmbetto = table.Column<double>(type: "double", nullable: false),
                    PostaTerno = table.Column<double>(type: "double", nullable: false),
                    PostaQuaterna = table.Column<double>(type: "double", nullable: false),
                    PostaCinquina = table.Column<double>(type: "double", nullable: false),
                    PosizioneEstrattoDeterminato = table.Column<string>(type: "longtext", nullable: true),
                    TotalePostaSchedina = table.Column<double>(type: "double", nullable: false),
                    DataGiocataRicevitoria = table.Column<DateTime>(type: "datetime(6)", nullable: true),
                    CodiceRicevitoria = table.Column<string>(type: "longtext", nullable: true),
                    NumeroTerminale = table.Column<string>(type: "longtext", nullable: true),
                    NumeroGiocata = table.Column<string>(type: "longtext", nullable: true),
                    NumeroSerialeScontrino = table.Column<string>(type: "longtext", nullable: true),
                    Immagine = table.Column<string>(type: "longtext", nullable: true),
                    TotaleVincitaSchedina = table.Column<double>(type: "double", nullable: false)
                },
                constraints: table =>
                {
                    // GiocataSchedinaId is an identity column, so the database numbers slips
                    // itself; both GiocateSchedineVincite and GiocateSortiteImporti point at this
                    // key.
                    table.PrimaryKey("PK_GiocateSchedina", x => x.GiocataSchedinaId);
                    // Cascade: deleting a play deletes its slips and, through the keys below,
                    // their winnings rows.
                    table.ForeignKey(
                        name: "FK_GiocateSchedina_Giocate_GiocataId",
                        column: x => x.GiocataId,
                        principalTable: "Giocate",
                        principalColumn: "GiocataId",
                        onDelete: ReferentialAction.Cascade);
                });

            // The Uscite columns are required bigint counters and the Vincita columns are required
            // double amounts. A slip can have many rows here, since GiocataSchedinaId only gets a
            // plain index.
            migrationBuilder.CreateTable(
                name: "GiocateSchedineVincite",
                columns: table => new
                {
                    GiocataSchedinaVincitaId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    GiocataSchedinaId = table.Column<int>(type: "int", nullable: false),
                    Numeri = table.Column<string>(type: "longtext", nullable: true),
                    Ruota = table.Column<string>(type: "longtext", nullable: true),
                    UsciteEstratto = table.Column<long>(type: "bigint", nullable: false),
                    UsciteEstrattoDeterminato = table.Column<long>(type: "bigint", nullable: false),
                    UsciteAmbetto = table.Column<long>(type: "bigint", nullable: false),
                    UsciteAmbo = table.Column<long>(type: "bigint", nullable: false),
                    UsciteTerno = table.Column<long>(type: "bigint", nullable: false),
                    UsciteQuaterna = table.Column<long>(type: "bigint", nullable: false),
                    UsciteCinquina = table.Column<long>(type: "bigint", nullable: false),
                    VincitaEstratto = table.Column<double>(type: "double", nullable: false),
                    VincitaEstrattoDeterminato = table.Column<double>(type: "double", nullable: false),
                    VincitaAmbetto = table.Column<double>(type: "double", nullable: false),
                    VincitaAmbo = table.Column<double>(type: "double", nullable: false),
                    VincitaTerno = table.Column<double>(type: "double", nullable: false),
                    VincitaQuaterna = table.Column<double>(type: "double", nullable: false),
                    VincitaCinquina = table.Column<double>(type: "double", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_GiocateSchedineVincite", x => x.GiocataSchedinaVincitaId);
                    // Cascade from the slip, so these rows never outlive it.
                    table.ForeignKey(
                        name: "FK_GiocateSchedineVincite_GiocateSchedina_GiocataSchedinaId",
                        column: x => x.GiocataSchedinaId,
                        principalTable: "GiocateSchedina",
                        principalColumn: "GiocataSchedinaId",
                        onDelete: ReferentialAction.Cascade);
                });

            // A plain index on the foreign key column, so finding the slips of a play needs no
            // full scan; it allows many slips per play.
            migrationBuilder.CreateIndex(
                name: "IX_GiocateSchedina_GiocataId",
                table: "GiocateSchedina",
                column: "GiocataId");

            migrationBuilder.CreateIndex(
                name: "IX_GiocateSchedineVincite_GiocataSchedinaId",
                table: "GiocateSchedineVincite",
                column: "GiocataSchedinaId");

            // Required with default 0, so every GiocateSortiteImporti row present at this point
            // receives 0 as its slip id. The table keeps its GiocataId link as well, so a row is
            // reached from a play both directly and through its slip.
            migrationBuilder.AddColumn<int>(
                name: "GiocataSchedinaId",
                table: "GiocateSortiteImporti",
                type: "int",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.CreateIndex(
                name: "IX_GiocateSortiteImporti_GiocataSchedinaId",
                table: "GiocateSortiteImporti",
                column: "GiocataSchedinaId");

            // Added last because it needs both the new column and the GiocateSchedina table; with
            // Cascade, removing a slip removes the GiocateSortiteImporti rows tied to it.
            migrationBuilder.AddForeignKey(
                name: "FK_GiocateSortiteImporti_GiocateSchedina_GiocataSchedinaId",
                table: "GiocateSortiteImporti",
                column: "GiocataSchedinaId",
                principalTable: "GiocateSchedina",
                principalColumn: "GiocataSchedinaId",
                onDelete: ReferentialAction.Cascade);
        }

        /// <summary>
        /// The link into GiocateSchedina is removed first, so that no foreign key still points at
        /// the tables about to be dropped.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key goes before its index and column, because MySQL will not drop an index that
            // a foreign key still uses.
            migrationBuilder.DropForeignKey(
                name: "FK_GiocateSortiteImporti_GiocateSchedina_GiocataSchedinaId",
                table: "GiocateSortiteImporti");

            migrationBuilder.DropIndex(
                name: "IX_GiocateSortiteImporti_GiocataSchedinaId",
                table: "GiocateSortiteImporti");

            migrationBuilder.DropColumn(
                name: "GiocataSchedinaId",
                table: "GiocateSortiteImporti");

            // The child table is dropped before GiocateSchedina, whose key it references; dropping
            // the parent first would be refused.
            migrationBuilder.DropTable(
                name: "GiocateSchedineVincite");

            migrationBuilder.DropTable(
                name: "GiocateSchedina");

            migrationBuilder.DropColumn(
                name: "Performance_ROI",
                table: "Salvadanai");

            // Back to NOT NULL, with 0.0 as the column default for later inserts that omit Ricavo;
            // Vincita below gets the same treatment.
            migrationBuilder.AlterColumn<double>(
                name: "Ricavo",
                table: "Salvadanai",
                type: "double",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "double",
                oldNullable: true);

            migrationBuilder.AlterColumn<double>(
                name: "Vincita",
                table: "Salvadanai",
                type: "double",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "double",
                oldNullable: true);

            // The notes and check flags are lost here; NomeGiocata then comes back empty, because
            // Up discarded its old values.
            migrationBuilder.DropColumn(
                name: "Verificata",
                table: "Giocate");

            migrationBuilder.DropColumn(
                name: "NoteGiocata",
                table: "Giocate");

            migrationBuilder.AddColumn<string>(
                name: "NomeGiocata",
                table: "Giocate",
                type: "longtext",
                nullable: true);
        }
    }
}
