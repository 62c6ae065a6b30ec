/*
 * Removes the Salvadanai table when the migration is applied and rebuilds its empty structure when
 * it is rolled back: an identity key, a cascading foreign key to Giocate and a unique index on
 * GiocataId.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace RalmeLin.Migrations
{
    public partial class UpdateSalvadanaio04 : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the table discards every row in it, and Down does not restore them.
            migrationBuilder.DropTable(
                name: "Salvadanai");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The columns come back with MySQL identity generation on SalvadanaioId and the
            // utf8mb4 character set, but no rows are inserted.
            migrationBuilder.CreateTable(
                name: "Salvadanai",
                columns: table => new
                {
                    SalvadanaioId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    GiocataId = table.Column<int>(type: "int", nullable: false),
                    Vinto = table.Column<double>(type: "double", nullable: false),
                    CreditoAttuale = table.Column<double>(type: "double", nullable: false),
                    CreditoMassimo = table.Column<double>(type: "double", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Salvadanai", x => x.SalvadanaioId);
                    // Deleting a row in Giocate also deletes the Salvadanai row that points to it.
                    table.ForeignKey(
                        name: "FK_Salvadanai_Giocate_GiocataId",
                        column: x => x.GiocataId,
                        principalTable: "Giocate",
                        principalColumn: "GiocataId",
                        onDelete: ReferentialAction.Cascade);
                })
                .Annotation("MySql:CharSet", "utf8mb4");

            // Because the index is unique, each GiocataId can have at most one Salvadanai row,
            // which makes the link one-to-one.
            migrationBuilder.CreateIndex(
                name: "IX_Salvadanai_GiocataId",
                table: "Salvadanai",
                column: "GiocataId",
                unique: true);
        }
    }
}
