using System;
using RalmeLin.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace RalmeLin.Migrations
{
    [DbContext(typeof(DratetorLottoDBContext))]
    [Migration("20211123180347_UpdateSalvadanaio04")]
    partial class UpdateSalvadanaio04
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("Relational:MaxIdentifierLength", 64)
                .HasAnnotation("ProductVersion", "5.0.11");

            modelBuilder.Entity("RalmeLin.Models.Estrazioni", b =>
                {
                    b.Property<int>("EstrazioneId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("EstrazioneId");

                    b.Property<DateTime>("DataEstrazione")
                        .HasColumnType("date");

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

            modelBuilder.Entity("RalmeLin.Models.Giocata", b =>
                {
                    b.Property<int>("GiocataId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    b.Property<bool>("Attiva")
                        .HasColumnType("tinyint(1)");

                    b.Property<DateTime?>("DataGiocata")
                        .HasColumnType("datetime(6)");

                    b.Property<DateTime>("DataInserimento")
                        .HasColumnType("datetime(6)");

                    b.Property<string>("NomeGiocata")
                        .HasColumnType("longtext");

                    b.Property<string>("Numeri")
                        .HasColumnType("longtext");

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

                    b.Property<double>("NomeImporto")
                        .HasColumnType("double");

                    b.HasKey("ImportoId");

                    b.ToTable("Importi");
                });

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

                    b.HasKey("UserId")
                        .HasName("PK_UserId")
                        .IsClustered(false);

                    b.HasIndex("RoleId");

                    b.ToTable("User");
                });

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
                    b.HasOne("RalmeLin.Models.Role", "Role")
                        .WithMany("Users")
                        .HasForeignKey("RoleId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("FK__User__role_id__6E565CE8");

                    b.Navigation("Role");
                });

            modelBuilder.Entity("RalmeLin.Models.Giocata", b =>
                {
                    b.Navigation("GiocateRuote");

                    b.Navigation("GiocateSistema");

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
