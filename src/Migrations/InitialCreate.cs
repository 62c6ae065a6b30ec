/*
 * Builds the starting database on MySQL from nothing. Up sets the character set and creates the
 * lookup tables that have no foreign keys. It then creates User and RefreshToken, then Giocate and
 * every table hanging off a play, and finishes with the indexes on the key columns. Each
 * CreateTable comes after the tables its keys point to, and Down drops tables in the opposite
 * dependency order, children before parents. Every foreign key uses Cascade, so removing a role
 * removes its users, their refresh tokens and plays, and through the plays the rows tied to them.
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
    /// Creates the schema that UpdateGiocate03 and the migrations after it change: GiocateRuote with its two
    /// crossed keys, GiocateSortiteImporti with its own identity key, and Salvadanai in the shape that
    /// UpdateSalvadanaio04 drops.
    /// </summary>
    [DbContext(typeof(DratetorLottoDBContext))]
    [Migration("20210728000000_InitialCreate")]
    public class InitialCreate : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Sets utf8mb4 as the database's default character set, so text columns created after
            // it can hold any Unicode character, including four-byte ones.
            migrationBuilder.AlterDatabase()
                .Annotation("MySql:CharSet", "utf8mb4");

            // Draw results stand alone: no foreign key points in or out, so Ruota here is a code
            // of at most two characters, not a link to the Ruote table. DataEstrazione uses MySQL
            // date, which keeps the day and drops any time of day. The five Estrazione columns are
            // required and hold at most two characters each.
            migrationBuilder.CreateTable(
                name: "Estrazioni",
                columns: table => new
                {
                    EstrazioneId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    DataEstrazione = table.Column<DateTime>(type: "date", nullable: false),
                    Estrazione01 = table.Column<string>(type: "varchar(2)", maxLength: 2, nullable: false),
                    Estrazione02 = table.Column<string>(type: "varchar(2)", maxLength: 2, nullable: false),
                    Estrazione03 = table.Column<string>(type: "varchar(2)", maxLength: 2, nullable: false),
                    Estrazione04 = table.Column<string>(type: "varchar(2)", maxLength: 2, nullable: false),
                    Estrazione05 = table.Column<string>(type: "varchar(2)", maxLength: 2, nullable: false),
                    Ruota = table.Column<string>(type: "varchar(2)", maxLength: 2, nullable: false)
                },
                constraints: table =>
                {
                    // EstrazioneId is an identity column, so the database numbers draws itself; no
                    // unique index stops the same date and wheel from being stored twice.
                    table.PrimaryKey("PK_Estrazioni", x => x.EstrazioneId);
                });

            // NomeImporto is stored as a required double; GiocateSortiteImporti points at these
            // rows by ImportoId.
            migrationBuilder.CreateTable(
                name: "Importi",
                columns: table => new
                {
                    ImportoId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    NomeImporto = table.Column<double>(type: "double", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Importi", x => x.ImportoId);
                });

            // The primary key is named PK_RoleId rather than after the table, so any later
            // migration that drops or renames this key must use that name.
            migrationBuilder.CreateTable(
                name: "Role",
                columns: table => new
                {
                    RoleId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    RoleDesc = table.Column<string>(type: "varchar(50)", unicode: false, maxLength: 50, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RoleId", x => x.RoleId);
                });

            // Ruote, Sortite, StatiGiocata and TipiGiocata share one shape: an identity key and a
            // nullable longtext name with no foreign keys. They can therefore be created early and
            // in any order among themselves.
            migrationBuilder.CreateTable(
                name: "Ruote",
                columns: table => new
                {
                    RuotaId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    NomeRuota = table.Column<string>(type: "longtext", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Ruote", x => x.RuotaId);
                });

            // Sortite rows are referenced from GiocateSortiteImporti; deleting one cascades into
            // it.
            migrationBuilder.CreateTable(
                name: "Sortite",
                columns: table => new
                {
                    SortitaId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    NomeSortita = table.Column<string>(type: "longtext", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Sortite", x => x.SortitaId);
                });

            // Each play must name a state here; deleting a state deletes every play in it, and all
            // rows hanging off those plays.
            migrationBuilder.CreateTable(
                name: "StatiGiocata",
                columns: table => new
                {
                    StatoGiocataId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    NomeStatoGiocata = table.Column<string>(type: "longtext", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_StatiGiocata", x => x.StatoGiocataId);
                });

            // Same rule for types: TipoGiocataId in Giocate is required and cascades.
            migrationBuilder.CreateTable(
                name: "TipiGiocata",
                columns: table => new
                {
                    TipoGiocataId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    NomeTipoGiocata = table.Column<string>(type: "longtext", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TipiGiocata", x => x.TipoGiocataId);
                });

            // Created after Role, because RoleId is a required foreign key into it. The column
            // names mix styles and must be used as written. EmailAddress, password and source are
            // required, the name parts are optional, and middle_name is a fixed single character.
            // hire_date is plain datetime, which in MySQL keeps whole seconds only, unlike the
            // datetime(6) columns of Giocate.
            migrationBuilder.CreateTable(
                name: "User",
                columns: table => new
                {
                    UserId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    EmailAddress = table.Column<string>(type: "varchar(100)", unicode: false, maxLength: 100, nullable: false),
                    password = table.Column<string>(type: "varchar(100)", unicode: false, maxLength: 100, nullable: false),
                    source = table.Column<string>(type: "varchar(100)", unicode: false, maxLength: 100, nullable: false),
                    first_name = table.Column<string>(type: "varchar(20)", unicode: false, maxLength: 20, nullable: true),
                    middle_name = table.Column<string>(type: "char(1)", unicode: false, fixedLength: true, maxLength: 1, nullable: true),
                    last_name = table.Column<string>(type: "varchar(30)", unicode: false, maxLength: 30, nullable: true),
                    hire_date = table.Column<DateTime>(type: "datetime", nullable: true),
                    RoleId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // PK_UserId also departs from the PK_ plus table naming used by most tables
                    // here.
                    table.PrimaryKey("PK_UserId", x => x.UserId);
                    // Cascade: deleting a role deletes all its users and everything tied to them.
                    table.ForeignKey(
                        name: "FK__User__role_id__6E565CE8",
                        column: x => x.RoleId,
                        principalTable: "Role",
                        principalColumn: "RoleId",
                        onDelete: ReferentialAction.Cascade);
                });

            // Several tokens per user are allowed, as user_id carries only a plain index. token is
            // required and at most 200 characters, and expiry_date is a whole-second datetime.
            migrationBuilder.CreateTable(
                name: "RefreshToken",
                columns: table => new
                {
                    token_id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    user_id = table.Column<int>(type: "int", nullable: false),
                    token = table.Column<string>(type: "varchar(200)", unicode: false, maxLength: 200, nullable: false),
                    expiry_date = table.Column<DateTime>(type: "datetime", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RefreshToken", x => x.token_id);
                    // Created after User; removing a user removes all their tokens.
                    table.ForeignKey(
                        name: "FK__RefreshTo__user___60FC61CA",
                        column: x => x.user_id,
                        principalTable: "User",
                        principalColumn: "UserId",
                        onDelete: ReferentialAction.Cascade);
                });

            // Created after StatiGiocata, TipiGiocata and User, since all three keys are required.
            // DataInserimento is required and DataGiocata may be NULL; both use datetime(6), which
            // keeps microseconds. NomeGiocata is the column that AddGiocateSchedine later drops.
            migrationBuilder.CreateTable(
                name: "Giocate",
                columns: table => new
                {
                    GiocataId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    UserId = table.Column<int>(type: "int", nullable: false),
                    TipoGiocataId = table.Column<int>(type: "int", nullable: false),
                    StatoGiocataId = table.Column<int>(type: "int", nullable: false),
                    DataInserimento = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    DataGiocata = table.Column<DateTime>(type: "datetime(6)", nullable: true),
                    NomeGiocata = table.Column<string>(type: "longtext", nullable: true),
                    Numeri = table.Column<string>(type: "longtext", nullable: true),
                    Attiva = table.Column<bool>(type: "tinyint(1)", nullable: false)
                },
                constraints: table =>
                {
                    // GiocataId is the key that GiocateRuote, GiocateSistema,
                    // GiocateSortiteImporti and Salvadanai all reference.
                    table.PrimaryKey("PK_Giocate", x => x.GiocataId);
                    // All three keys cascade, so removing a state, a type or a user removes the
                    // plays that use it.
                    table.ForeignKey(
                        name: "FK_Giocate_StatiGiocata_StatoGiocataId",
                        column: x => x.StatoGiocataId,
                        principalTable: "StatiGiocata",
                        principalColumn: "StatoGiocataId",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Giocate_TipiGiocata_TipoGiocataId",
                        column: x => x.TipoGiocataId,
                        principalTable: "TipiGiocata",
                        principalColumn: "TipoGiocataId",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Giocate_User_UserId",
                        column: x => x.UserId,
                        principalTable: "User",
                        principalColumn: "UserId",
                        onDelete: ReferentialAction.Cascade);
                });

            // The two keys of GiocateRuote are crossed here, as UpdateGiocate03 finds and swaps them.
            migrationBuilder.CreateTable(
                name: "GiocateRuote",
                columns: table => new
                {
                    GiocataRuotaId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    GiocataId = table.Column<int>(type: "int", nullable: false),
                    RuotaId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // GiocateRuote has its own identity key and no unique index on the pair of
                    // ids, so nothing stops the same pair from being stored twice.
                    table.PrimaryKey("PK_GiocateRuote", x => x.GiocataRuotaId);
                    table.ForeignKey(
                        name: "FK_GiocateRuote_Giocate_RuotaId",
                        column: x => x.RuotaId,
                        principalTable: "Giocate",
                        principalColumn: "GiocataId",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_GiocateRuote_Ruote_GiocataId",
                        column: x => x.GiocataId,
                        principalTable: "Ruote",
                        principalColumn: "RuotaId",
                        onDelete: ReferentialAction.Cascade);
                });

            // Holds a play's system data: counts of full and reduced combinations as bigint, and
            // the costs, reduction ratio and win range as required doubles. The unique index
            // created further down allows at most one such row per play.
            migrationBuilder.CreateTable(
                name: "GiocateSistema",
                columns: table => new
                {
                    GiocataSistemaId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    GiocataId = table.Column<int>(type: "int", nullable: false),
                    CombinazioniSistemaIntegrale = table.Column<long>(type: "bigint", nullable: false),
                    CombinazioniSistemaRidotto = table.Column<long>(type: "bigint", nullable: false),
                    CostoSingolaSchedina = table.Column<double>(type: "double", nullable: false),
                    CostoSistemaRidotto = table.Column<double>(type: "double", nullable: false),
                    RapportoRiduzione = table.Column<double>(type: "double", nullable: false),
                    VincitaMassima = table.Column<double>(type: "double", nullable: false),
                    VincitaMinima = table.Column<double>(type: "double", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_GiocateSistema", x => x.GiocataSistemaId);
                    // Deleting a play deletes its system row, which in turn cascades to its groups
                    // and groupings.
                    table.ForeignKey(
                        name: "FK_GiocateSistema_Giocate_GiocataId",
                        column: x => x.GiocataId,
                        principalTable: "Giocate",
                        principalColumn: "GiocataId",
                        onDelete: ReferentialAction.Cascade);
                });

            // Created only after GiocateSistema, whose key it needs; a system may have many Gruppo
            // strings, each a nullable longtext.
            migrationBuilder.CreateTable(
                name: "GiocateSistemaGruppi",
                columns: table => new
                {
                    GiocataSistemaGruppoId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    GiocataSistemaId = table.Column<int>(type: "int", nullable: false),
                    Gruppo = table.Column<string>(type: "longtext", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_GiocateSistemaGruppi", x => x.GiocataSistemaGruppoId);
                    table.ForeignKey(
                        name: "FK_GiocateSistemaGruppi_GiocateSistema_GiocataSistemaId",
                        column: x => x.GiocataSistemaId,
                        principalTable: "GiocateSistema",
                        principalColumn: "GiocataSistemaId",
                        onDelete: ReferentialAction.Cascade);
                });

            // Same shape as GiocateSistemaGruppi, holding Raggruppamento strings for a system.
            migrationBuilder.CreateTable(
                name: "GiocateSistemaRaggruppamenti",
                columns: table => new
                {
                    GiocataSistemaRaggruppamentoId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    GiocataSistemaId = table.Column<int>(type: "int", nullable: false),
                    Raggruppamento = table.Column<string>(type: "longtext", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_GiocateSistemaRaggruppamenti", x => x.GiocataSistemaRaggruppamentoId);
                    table.ForeignKey(
                        name: "FK_GiocateSistemaRaggruppamenti_GiocateSistema_GiocataSistemaId",
                        column: x => x.GiocataSistemaId,
                        principalTable: "GiocateSistema",
                        principalColumn: "GiocataSistemaId",
                        onDelete: ReferentialAction.Cascade);
                });

            // Joins a play to a Sortite row and an Importi row, so it must follow all three tables
            // it references. Its own identity key means the same triple of ids may appear more
            // than once.
            migrationBuilder.CreateTable(
                name: "GiocateSortiteImporti",
                columns: table => new
                {
                    GiocataSortitaImportoId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    GiocataId = table.Column<int>(type: "int", nullable: false),
                    SortitaId = table.Column<int>(type: "int", nullable: false),
                    ImportoId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_GiocateSortiteImporti", x => x.GiocataSortitaImportoId);
                    table.ForeignKey(
                        name: "FK_GiocateSortiteImporti_Giocate_GiocataId",
                        column: x => x.GiocataId,
                        principalTable: "Giocate",
                        principalColumn: "GiocataId",
                        onDelete: ReferentialAction.Cascade);
                    // Cascades from the lookup side too: deleting one Importi or Sortite row
                    // removes every GiocateSortiteImporti row that uses it.
                    table.ForeignKey(
                        name: "FK_GiocateSortiteImporti_Importi_ImportoId",
                        column: x => x.ImportoId,
                        principalTable: "Importi",
                        principalColumn: "ImportoId",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_GiocateSortiteImporti_Sortite_SortitaId",
                        column: x => x.SortitaId,
                        principalTable: "Sortite",
                        principalColumn: "SortitaId",
                        onDelete: ReferentialAction.Cascade);
                });

            // One piggy bank per play, enforced by the unique index on GiocataId below; Vinto,
            // CreditoAttuale and CreditoMassimo are required doubles.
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
                    table.ForeignKey(
                        name: "FK_Salvadanai_Giocate_GiocataId",
                        column: x => x.GiocataId,
                        principalTable: "Giocate",
                        principalColumn: "GiocataId",
                        onDelete: ReferentialAction.Cascade);
                });

            // Indexes on the foreign key columns come after all tables exist. Most are plain, so
            // many children per parent are allowed; only the GiocateSistema and Salvadanai indexes
            // are unique.
            migrationBuilder.CreateIndex(
                name: "IX_Giocate_StatoGiocataId",
                table: "Giocate",
                column: "StatoGiocataId");

            migrationBuilder.CreateIndex(
                name: "IX_Giocate_TipoGiocataId",
                table: "Giocate",
                column: "TipoGiocataId");

            migrationBuilder.CreateIndex(
                name: "IX_Giocate_UserId",
                table: "Giocate",
                column: "UserId");

            migrationBuilder.CreateIndex(
                name: "IX_GiocateRuote_GiocataId",
                table: "GiocateRuote",
                column: "GiocataId");

            migrationBuilder.CreateIndex(
                name: "IX_GiocateRuote_RuotaId",
                table: "GiocateRuote",
                column: "RuotaId");

            // Unique: inserting a second GiocateSistema row for the same play fails, which makes
            // the link one to one.
            migrationBuilder.CreateIndex(
                name: "IX_GiocateSistema_GiocataId",
                table: "GiocateSistema",
                column: "GiocataId",
                unique: true);

            // The groups and groupings of one system are found through these two plain indexes;
            // each allows many rows per system.
            migrationBuilder.CreateIndex(
                name: "IX_GiocateSistemaGruppi_GiocataSistemaId",
                table: "GiocateSistemaGruppi",
                column: "GiocataSistemaId");

            migrationBuilder.CreateIndex(
                name: "IX_GiocateSistemaRaggruppamenti_GiocataSistemaId",
                table: "GiocateSistemaRaggruppamenti",
                column: "GiocataSistemaId");

            // GiocateSortiteImporti gets one non-unique index per foreign key, three in all.
            migrationBuilder.CreateIndex(
                name: "IX_GiocateSortiteImporti_GiocataId",
                table: "GiocateSortiteImporti",
                column: "GiocataId");

            migrationBuilder.CreateIndex(
                name: "IX_GiocateSortiteImporti_ImportoId",
                table: "GiocateSortiteImporti",
                column: "ImportoId");

            migrationBuilder.CreateIndex(
                name: "IX_GiocateSortiteImporti_SortitaId",
                table: "GiocateSortiteImporti",
                column: "SortitaId");

            migrationBuilder.CreateIndex(
                name: "IX_RefreshToken_user_id",
                table: "RefreshToken",
                column: "user_id");

            // Unique as well: a play can have at most one Salvadanai row.
            migrationBuilder.CreateIndex(
                name: "IX_Salvadanai_GiocataId",
                table: "Salvadanai",
                column: "GiocataId",
                unique: true);

            // The last index lists users by role and is non-unique.
            migrationBuilder.CreateIndex(
                name: "IX_User_RoleId",
                table: "User",
                column: "RoleId");
        }

        /// <summary>
        /// Drops tables in reverse dependency order: first the tables nothing points to, which are
        /// Estrazioni and the child tables of plays, users and systems, then the tables those
        /// referenced. MySQL refuses to drop a table while a foreign key in another table still
        /// refers to it, so moving a drop earlier can make Down fail.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "Estrazioni");

            migrationBuilder.DropTable(
                name: "GiocateRuote");

            migrationBuilder.DropTable(
                name: "GiocateSistemaGruppi");

            migrationBuilder.DropTable(
                name: "GiocateSistemaRaggruppamenti");

            migrationBuilder.DropTable(
                name: "GiocateSortiteImporti");

            migrationBuilder.DropTable(
                name: "RefreshToken");

            migrationBuilder.DropTable(
                name: "Salvadanai");

            // Ruote goes only after GiocateRuote, whose foreign key refers to it.
            migrationBuilder.DropTable(
                name: "Ruote");

            // Possible only once GiocateSistemaGruppi and GiocateSistemaRaggruppamenti are gone,
            // as both reference it.
            migrationBuilder.DropTable(
                name: "GiocateSistema");

            // Importi and Sortite follow the removal of GiocateSortiteImporti, the only table here
            // that references them.
            migrationBuilder.DropTable(
                name: "Importi");

            migrationBuilder.DropTable(
                name: "Sortite");

            // Giocate waits for every table that references it: GiocateRuote, GiocateSistema,
            // GiocateSortiteImporti and Salvadanai.
            migrationBuilder.DropTable(
                name: "Giocate");

            migrationBuilder.DropTable(
                name: "StatiGiocata");

            migrationBuilder.DropTable(
                name: "TipiGiocata");

            // User goes after RefreshToken and Giocate, and Role goes last, after User.
            migrationBuilder.DropTable(
                name: "User");

            migrationBuilder.DropTable(
                name: "Role");
        }
    }
}
