/*
 * Links each GiocateSortiteImporti row to a required GiocateSchedina row, and removes that link on
 * rollback. Up adds the column, indexes it, then adds the foreign key; Down undoes the same steps
 * in reverse order.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace RalmeLin.Migrations
{
    public partial class UpdateGiocateSortiteImporti06 : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, existing rows are filled with 0.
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

            // With cascade, deleting a GiocateSchedina row also deletes the GiocateSortiteImporti
            // rows that reference it.
            migrationBuilder.AddForeignKey(
                name: "FK_GiocateSortiteImporti_GiocateSchedina_GiocataSchedinaId",
                table: "GiocateSortiteImporti",
                column: "GiocataSchedinaId",
                principalTable: "GiocateSchedina",
                principalColumn: "GiocataSchedinaId",
                onDelete: ReferentialAction.Cascade);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The constraint is dropped first, because the index and column cannot be removed
            // while it still uses them.
            migrationBuilder.DropForeignKey(
                name: "FK_GiocateSortiteImporti_GiocateSchedina_GiocataSchedinaId",
                table: "GiocateSortiteImporti");

            migrationBuilder.DropIndex(
                name: "IX_GiocateSortiteImporti_GiocataSchedinaId",
                table: "GiocateSortiteImporti");

            migrationBuilder.DropColumn(
                name: "GiocataSchedinaId",
                table: "GiocateSortiteImporti");
        }
    }
}
