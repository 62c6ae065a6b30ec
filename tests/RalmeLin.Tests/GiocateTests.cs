/*
 * Drives the play endpoints under /api/Giocate/ through the test HTTP client and checks the
 * results both in the JSON replies and by reading the database directly through Factory.Context().
 * Each test first creates plays with the PostGiocata helper, using named fixtures such as Anna,
 * Bari and Vinta. It then calls one group of endpoints: save and modify, wheel links, per-user
 * listings and date ranges, the full card, lookups, and the verify-only update. Where a list's
 * order is not under test, Order() sorts it before the comparison.
 */
using RalmeLin.Models;

namespace RalmeLin.Tests
{
    public class GiocateTests : ApiTest
    {
        private const string Api = "/api/Giocate/";

        public GiocateTests(ApiFactory factory) : base(factory)
        {
        }

        [Fact]
        public async Task APlayIsSavedAndChanged()
        {
            var giocata = await PostGiocata(Anna, new DateTime(2024, 2, 1, 10, 0, 0), new DateTime(2024, 2, 3));
            Assert.True(giocata.GiocataId > 0);
            // GetLastGiocataId is expected to return the id of the play just created, since it is
            // the only one.
            Assert.Equal(giocata.GiocataId, await Get<int>(Api + "GetLastGiocataId"));

            giocata.NoteGiocata = "cambiata";
            giocata.StatoGiocataId = Vinta.StatoGiocataId;
            giocata.Verificata = true;
            await Post<Giocata>(Api + "PostModificaGiocata", giocata);

            using var db = Factory.Context();
            // Single fails on more or fewer than one row, so the modify call must update the
            // existing play rather than insert a second one.
            var stored = db.Giocate.Single();
            Assert.Equal(("cambiata", Vinta.StatoGiocataId, true), (stored.NoteGiocata, stored.StatoGiocataId, stored.Verificata));
        }

        [Fact]
        public async Task APlaysWheelsAreStoredAndListedByName()
        {
            var giocata = await PostGiocata(Anna, new DateTime(2024, 2, 1));

            // One call links the play to two wheels by id. GetGiocateRuote must then return both
            // by name, in any order, and the name lookup must give back Napoli's id.
            await Post<int>(Api + "PostSalvaGiocataRuota", new GiocataRuotaDTO { GiocataId = giocata.GiocataId, lstRuota = { Bari, Napoli } });

            var ruote = (await Get<GiocataDTO>(Api + "GetGiocateRuote?GiocataId=" + giocata.GiocataId)).Ruote!;
            Assert.Equal(new[] { "Bari", "Napoli" }, ruote.Select(r => r.NomeRuota).Order());
            Assert.Equal(Napoli.RuotaId, await Get<int>(Api + "GetRuotaId?nomeruota=Napoli"));
        }

        [Fact]
        public async Task AUsersActivePlaysAndTheirDatesAreListed()
        {
            // Only Anna's active plays should be listed, so the inactive April play and Bruno's
            // May play must be left out.
            var febbraio = await PostGiocata(Anna, new DateTime(2024, 2, 1), new DateTime(2024, 2, 3));
            var marzo = await PostGiocata(Anna, new DateTime(2024, 3, 1), new DateTime(2023, 3, 3));
            await PostGiocata(Anna, new DateTime(2024, 4, 1), new DateTime(2024, 4, 3), attiva: false);
            await PostGiocata(Bruno, new DateTime(2024, 5, 1), new DateTime(2024, 5, 3));
            var senzaData = await PostGiocata(Anna, new DateTime(2024, 1, 15));
            // A piggy bank is attached to marzo only, so the listing must carry it on that play
            // and leave it null on febbraio.
            await Post<Salvadanaio>("/api/salvadanaio/PostSalvaSalvadanaio", new Salvadanaio { GiocataId = marzo.GiocataId, Spesa = 4 });

            var elenco = await Get<List<GiocataDTO>>(Api + "GetElencoGiocate?UserId=" + Anna.UserId);

            // Marzo has a 2023 play date but a 2024-03-01 insertion date, so the order marzo,
            // febbraio, senzaData follows insertion date, newest first, not play date. A play with
            // no play date is still listed.
            Assert.Equal(new[] { marzo.GiocataId, febbraio.GiocataId, senzaData.GiocataId }, elenco.Select(g => g.GiocataId));
            Assert.Null(elenco[2].DataGiocata);
            // The card endpoint must also leave DataGiocata null rather than fill in a default.
            Assert.Null((await Get<GiocataDTO>(Api + "GetGiocateScheda?GiocataId=" + senzaData.GiocataId)).DataGiocata);
            Assert.Equal(("Sistema", "Aperta", 4.0), (elenco[0].NomeTipoGiocata, elenco[0].NomeStatoGiocata, elenco[0].Salvadanaio!.Spesa));
            Assert.Null(elenco[1].Salvadanaio);

            // The expected values show that years and months come from play dates. 2023 appears
            // only through marzo's play date, and January is absent even though senzaData was
            // inserted then. The inactive April play counts, while Bruno's May play does not.
            // MeseMin is 2 although AnnoMin 2023 has only March, so the minimum month is taken
            // over all months, not within the minimum year.
            var date = await Get<GiocataDateDTO>(Api + "GetDateGiocate?UserId=" + Anna.UserId);
            Assert.Equal(new[] { 2023, 2024 }, date.lstAnniGiocate!.Order());
            Assert.Equal(new[] { 2, 3, 4 }, date.lstMesiGiocate!.Order());
            Assert.Equal((2024, 4, 2023, 2), (date.AnnoMax, date.MeseMax, date.AnnoMin, date.MeseMin));
        }

        [Fact]
        public async Task TheCardOfASystemPlayComesBackWhole()
        {
            var giocata = await PostGiocata(Anna, new DateTime(2024, 2, 1), new DateTime(2024, 2, 3));
            // The card's child rows are written straight into the database through a separate
            // context. That context is disposed before the GET, so the endpoint reads rows already
            // saved. The GiocataSchedina is added only as a navigation of the amount row and is
            // inserted together with it.
            using (var db = Factory.Context())
            {
                var schedina = new GiocataSchedina { GiocataId = giocata.GiocataId };
                db.AddRange(
                    new GiocataRuota { GiocataId = giocata.GiocataId, RuotaId = Bari.RuotaId },
                    new GiocataSortitaImporto { GiocataId = giocata.GiocataId, GiocataSchedina = schedina, SortitaId = Ambo.SortitaId, ImportoId = Uno.ImportoId },
                    new GiocataSistema
                    {
                        GiocataId = giocata.GiocataId,
                        CombinazioniSistemaIntegrale = 10,
                        GiocateSistemaGruppi = new List<GiocataSistemaGruppo> { new() { Gruppo = "1,2" }, new() { Gruppo = "3,4" } },
                        GiocateSistemiRaggruppamenti = new List<GiocataSistemaRaggruppamento> { new() { Raggruppamento = "1-2" } }
                    });
                db.SaveChanges();
            }

            var scheda = await Get<GiocataDTO>(Api + "GetGiocateScheda?GiocataId=" + giocata.GiocataId);

            // Type, state and numbers come from what PostGiocata wrote. The single sortita and
            // importo must be resolved to their names, and the amount name compares as the number
            // 1.0.
            Assert.Equal(("Sistema", "Aperta", "1,2,3"), (scheda.NomeTipoGiocata, scheda.NomeStatoGiocata, scheda.Numeri));
            Assert.Equal("Bari", Assert.Single(scheda.Ruote!).NomeRuota);
            Assert.Equal(("Ambo", 1.0), (Assert.Single(scheda.Sortite!).NomeSortita, Assert.Single(scheda.Importi!).NomeImporto));
            Assert.Single(scheda.GiocateSortiteImporti!);
            Assert.Equal(10, scheda.GiocateSistema!.CombinazioniSistemaIntegrale);
            Assert.Equal(new[] { "1,2", "3,4" }, scheda.GiocateSistemaGruppi!.Select(g => g.Gruppo).Order());
            Assert.Equal("1-2", Assert.Single(scheda.GiocateSistemaRaggruppamenti!).Raggruppamento);
        }

        [Fact]
        public async Task TypesAndStatesAreLookedUp()
        {
            // These lookups answer with a bare string, so the body is read with GetStringAsync
            // instead of being deserialised.
            Assert.Equal("Sistema", await Client.GetStringAsync(Api + "GetTipoGiocata?TipoGiocataId=" + Sistema.TipoGiocataId));
            Assert.Equal("Vinta", await Client.GetStringAsync(Api + "GetStatoGiocata?StatoGiocataId=" + Vinta.StatoGiocataId));
            Assert.Equal(new[] { "Aperta", "Vinta" }, (await Get<List<StatoGiocata>>(Api + "GetStatiGiocata")).Select(s => s.NomeStatoGiocata).Order());
        }

        [Fact]
        public async Task VerifyingChangesOnlyItsFieldsAndUnknownNamesAnswerEmpty()
        {
            var giocata = await PostGiocata(Anna, new DateTime(2024, 2, 1), new DateTime(2024, 2, 3));

            // Besides the two fields to change, the posted play carries a different user,
            // insertion date and numbers, and sets no Attiva. The stored row must keep its own
            // values for all of these.
            await Post<Giocata>(Api + "PostModificaVerificaGiocata", new Giocata
            {
                GiocataId = giocata.GiocataId,
                UserId = Bruno.UserId,
                StatoGiocataId = Vinta.StatoGiocataId,
                DataInserimento = new DateTime(2030, 1, 1),
                Numeri = "9",
                Verificata = true
            });

            using (var db = Factory.Context())
            {
                var stored = db.Giocate.Single();
                Assert.Equal((true, Vinta.StatoGiocataId), (stored.Verificata, stored.StatoGiocataId));
                Assert.Equal((Anna.UserId, "1,2,3", true, new DateTime(2024, 2, 1)), (stored.UserId, stored.Numeri, stored.Attiva, stored.DataInserimento));
            }
            // An unknown wheel name gives 0, and an unknown type or state id of 0 gives an empty
            // body, not an error.
            Assert.Equal(0, await Get<int>(Api + "GetRuotaId?nomeruota=Roma"));
            Assert.Equal("", await Client.GetStringAsync(Api + "GetTipoGiocata?TipoGiocataId=0"));
            Assert.Equal("", await Client.GetStringAsync(Api + "GetStatoGiocata?StatoGiocataId=0"));
        }
    }
}
