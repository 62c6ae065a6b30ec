using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace RalmeLin.Migrations
{
    public partial class UpdateSalvadanaio05 : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "Salvadanai",
                columns: table => new
                {
                    SalvadanaioId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Spesa = table.Column<double>(type: "double", nullable: false),
                    Ricavo = table.Column<double>(type: "double", nullable: false),
                    Vincita = table.Column<double>(type: "double", nullable: false),
                    GiocataId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Salvadanai", x => x.SalvadanaioId);
                    // The Giocate table must already exist for this key to be created; deleting a
                    // Giocate row also deletes its Salvadanai row.
                    table.ForeignKey(
                        name: "FK_Salvadanai_Giocate_GiocataId",
                        column: x => x.GiocataId,
                        principalTable: "Giocate",
                        principalColumn: "GiocataId",
                        onDelete: ReferentialAction.Cascade);
                })
                .Annotation("MySql:CharSet", "utf8mb4");

            // Inserting a second row with an existing GiocataId fails because of this index.
            migrationBuilder.CreateIndex(
                name: "IX_Salvadanai_GiocataId",
                table: "Salvadanai",
                column: "GiocataId",
                unique: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its index and foreign key, and all stored amounts
            // are lost.
            migrationBuilder.DropTable(
                name: "Salvadanai");
        }
    }
}
