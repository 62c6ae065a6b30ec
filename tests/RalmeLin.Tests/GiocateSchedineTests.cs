/*
 * Tests the slip, outcome-stake, system and winnings endpoints under /api/Giocate. Most tests
 * begin with SaveSlips, which creates a play for the first seeded user, posts its slips and reads
 * back their ids. Results are checked through the API or directly in the database through
 * StoredPairs and Factory.Context. The raw client is used only where a 404 or 500 is expected,
 * since Post fails on anything but 201.
 */
using System.Net;
using System.Net.Http.Json;
using RalmeLin.Models;

namespace RalmeLin.Tests
{
    public class GiocateSchedineTests : ApiTest
    {
        private const string Api = "/api/Giocate/";
        /// <summary>
        /// Set by SaveSlips, so any test that reads it must call SaveSlips first.
        /// </summary>
        private Giocata _giocata = null!;

        public GiocateSchedineTests(ApiFactory factory) : base(factory)
        {
        }

        /// <summary>
        /// Every slip is on wheel BA with an Ambo stake of 1 and a total of 1; the winnings and
        /// list-change tests check these values later.
        /// </summary>
        private async Task<List<int>> SaveSlips(params string[] numeri)
        {
            _giocata = await PostGiocata(Anna, new DateTime(2024, 2, 1), new DateTime(2024, 2, 3));
            var schedine = numeri.Select(n => new GiocataSchedina { GiocataId = _giocata.GiocataId, Numeri = n, Ruote = "BA", PostaAmbo = 1, TotalePostaSchedina = 1 }).ToList();
            await Post<GiocataSchedinaDTO>(Api + "PostSalvaGiocataSchedina", new GiocataSchedinaDTO { lstGiocataSchedina = schedine });
            return await Get<List<int>>(Api + "GetElencoGiocateSchedineId?GiocataId=" + _giocata.GiocataId);
        }

        private static ImportoSchedina Pair(double valore, string sortita) => new() { valore = valore, sortita = sortita };

        /// <summary>
        /// Reads the outcome-stake rows straight from the database as "slipId outcome amount"
        /// strings, for example "12 Ambo 1". They are sorted in memory after AsEnumerable, so the
        /// expected arrays are written in that sorted order.
        /// </summary>
        private List<string> StoredPairs()
        {
            using var db = Factory.Context();
            return db.GiocateSortiteImporti.Select(r => r.GiocataSchedinaId + " " + r.Sortita!.NomeSortita + " " + r.Importo!.NomeImporto).AsEnumerable().Order().ToList();
        }

        [Fact]
        public async Task APlaysSlipsAreSavedListedChangedAndDeleted()
        {
            var ids = await SaveSlips("1,2", "3,4", "5,6");

            // The ids come back ascending, in the order the slips were posted.
            Assert.Equal(ids.Order(), ids);
            Assert.Equal(new[] { "1,2", "3,4", "5,6" }, (await Get<List<GiocataSchedina>>(Api + "GetElencoGiocateSchedine?GiocataId=" + _giocata.GiocataId)).Select(s => s.Numeri));
            var schedina = await Get<GiocataSchedina>(Api + "GetGiocataSchedina?GiocataSchedinaId=" + ids[0]);
            schedina.Numeri = "1,2,7";
            // The whole fetched slip is posted back, so only Numeri changes.
            await Post<GiocataSchedina>(Api + "PostModificaGiocataSchedina", schedina);
            Assert.Equal("1,2,7", (await Get<GiocataSchedina>(Api + "GetGiocataSchedina?GiocataSchedinaId=" + ids[0])).Numeri);

            // The single delete and the list delete each remove one slip, which leaves only the
            // first.
            await Post<GiocataSchedina>(Api + "PostEliminaGiocataSchedina", new GiocataSchedina { GiocataSchedinaId = ids[1], GiocataId = _giocata.GiocataId });
            await Post<List<GiocataSchedina>>(Api + "PostEliminaListaGiocataSchedina", new[] { new GiocataSchedina { GiocataSchedinaId = ids[2], GiocataId = _giocata.GiocataId } });

            Assert.Equal(new[] { ids[0] }, await Get<List<int>>(Api + "GetElencoGiocateSchedineId?GiocataId=" + _giocata.GiocataId));
        }

        [Fact]
        public async Task OutcomesAndStakesOfSlipsAreSavedListedAndDeleted()
        {
            var ids = await SaveSlips("1,2", "3,4");
            // Looking up by name and by value returns the seeded ids; 2.5 goes into the query as
            // text.
            Assert.Equal(Ambo.SortitaId, await Get<int>(Api + "GetSortitaId?nomesortita=Ambo"));
            Assert.Equal(DuePuntoCinque.ImportoId, await Get<int>(Api + "GetImportoId?nomeimporto=2.5"));

            // Stakes are sent as outcome names and amount values, and they are stored as SortitaId
            // and ImportoId pairs for the first slip.
            await Post<int>(Api + "PostSalvaGiocataSortitaImporto", new GiocataSortitaImportoDTO
            {
                GiocataId = _giocata.GiocataId,
                GiocataSchedinaId = ids[0],
                lstImportiSchedina = { Pair(1, "Ambo"), Pair(2.5, "Estratto") }
            });
            await Post<int>(Api + "PostSalvaListaGiocataSortitaImporto", new[]
            {
                new GiocataSortitaImportoDTO { GiocataId = _giocata.GiocataId, GiocataSchedinaId = ids[1], lstImportiSchedina = { Pair(2.5, "Ambo") } }
            });

            // Two rows for the first slip and one for the second; Ambo sorts before Estratto.
            Assert.Equal(new[] { $"{ids[0]} Ambo 1", $"{ids[0]} Estratto 2.5", $"{ids[1]} Ambo 2.5" }, StoredPairs());
            var giocata = await Get<GiocataDTO>(Api + "GetGiocateSortiteImporti?GiocataId=" + _giocata.GiocataId);
            Assert.Equal(3, giocata.GiocateSortiteImporti!.Count);
            // There is one entry per stored row, so Ambo and 2.5 each appear twice.
            Assert.Equal(new[] { "Ambo", "Ambo", "Estratto" }, giocata.Sortite!.Select(s => s.NomeSortita).Order());
            Assert.Equal(new[] { 1, 2.5, 2.5 }, giocata.Importi!.Select(i => i.NomeImporto).Order());
            var schedina = await Get<List<GiocataSortitaImporto>>($"{Api}GetListaGiocateSortiteImportiSchedina?GiocataId={_giocata.GiocataId}&GiocataSchedinaId={ids[1]}");
            Assert.Equal(("Ambo", 2.5), (Assert.Single(schedina).Sortita!.NomeSortita, schedina[0].Importo!.NomeImporto));

            // The match uses play, slip, outcome id and amount id, so only the first slip's
            // Estratto 2.5 row is removed.
            await Post<List<GiocataSortitaImporto>>(Api + "PostEliminaListaGiocataSortitaImporto", new[]
            {
                new GiocataSortitaImporto { GiocataId = _giocata.GiocataId, GiocataSchedinaId = ids[0], SortitaId = Estratto.SortitaId, ImportoId = DuePuntoCinque.ImportoId }
            });

            Assert.Equal(new[] { $"{ids[0]} Ambo 1", $"{ids[1]} Ambo 2.5" }, StoredPairs());
        }

        [Fact]
        public async Task APlaysSystemIsSavedWithItsGroupsAndGroupings()
        {
            var giocata = await PostGiocata(Anna, new DateTime(2024, 2, 1));

            var sistema = await Post<GiocataSistema>(Api + "PostSalvaGiocataSistema", new GiocataSistema { GiocataId = giocata.GiocataId, CombinazioniSistemaIntegrale = 10, VincitaMassima = 250 });
            // Reset left no other system, so the last id is this system's id.
            Assert.Equal(sistema.GiocataSistemaId, await Get<int>(Api + "GetLastGiocataSistemaId"));
            await Post<GiocataSistemaGruppoDTO>(Api + "PostSalvaGiocataSistemaGruppo", new GiocataSistemaGruppoDTO
            {
                lstGiocataSistemaGruppo = { new() { GiocataSistemaId = sistema.GiocataSistemaId, Gruppo = "1,2" }, new() { GiocataSistemaId = sistema.GiocataSistemaId, Gruppo = "3" } }
            });
            await Post<GiocataSistemaRaggruppamentoDTO>(Api + "PostSalvaGiocataSistemaRaggruppamento", new GiocataSistemaRaggruppamentoDTO
            {
                lstGiocataSistemaRaggruppamento = { new() { GiocataSistemaId = sistema.GiocataSistemaId, Raggruppamento = "1-2" } }
            });

            using (var db = Factory.Context())
            {
                Assert.Equal(new[] { "1,2", "3" }, db.GiocateSistemaGruppi.Where(g => g.GiocataSistemaId == sistema.GiocataSistemaId).Select(g => g.Gruppo).AsEnumerable().Order());
                Assert.Equal("1-2", db.GiocateSistemaRaggruppamenti.Single().Raggruppamento);
            }
            // The test expects the play's own Numeri, which is the 1,2,3 that PostGiocata sends.
            Assert.Equal("1,2,3", (await Get<GiocataDTO>(Api + "GetGiocateNumeriSistema?GiocataId=" + giocata.GiocataId)).Numeri);
        }

        [Fact]
        public async Task WinningsOfSlipsAreSavedAndListedWithTheirStakes()
        {
            var ids = await SaveSlips("1,2", "3,4");
            await Post<List<GiocataSchedinaVincita>>(Api + "PostSalvaGiocataSchedineVincita", new[]
            {
                new GiocataSchedinaVincita { GiocataSchedinaId = ids[0], Numeri = "1,2", Ruota = "BA", UsciteAmbo = 1, VincitaAmbo = 250 },
                new GiocataSchedinaVincita { GiocataSchedinaId = ids[1], Numeri = "3", Ruota = "BA", UsciteEstratto = 1, VincitaEstratto = 11 }
            });

            var vincite = await Get<List<GiocataSchedinaVincitaDTO>>(Api + "GetElencoGiocateSchedineVincite?GiocataId=" + _giocata.GiocataId);

            Assert.Equal(new[] { ids[0], ids[1] }, vincite.Select(v => v.GiocataSchedinaId).Order());
            var ambo = vincite.Single(v => v.GiocataSchedinaId == ids[0]);
            // PostaAmbo 1 matches the slip from SaveSlips, while UsciteAmbo and VincitaAmbo match
            // the winnings row posted above.
            Assert.Equal((1.0, 1L, 250.0), (ambo.PostaAmbo, ambo.UsciteAmbo, ambo.VincitaAmbo));

            // ids[1] + 1 is past the last slip created here and Reset removed older ones, so no
            // slip has that id and the save is expected to answer 500.
            var senzaSchedina = new[] { new GiocataSchedinaVincita { GiocataSchedinaId = ids[1] + 1, Numeri = "5", Ruota = "BA" } };
            Assert.Equal(HttpStatusCode.InternalServerError, (await Client.PostAsJsonAsync(Api + "PostSalvaGiocataSchedineVincita", senzaSchedina)).StatusCode);
        }

        [Fact]
        public async Task ListChangesAddWhatIsMissingAndChangeOnlyTheirFields()
        {
            var ids = await SaveSlips("1,2");
            // The slip has no rows yet, so this list change adds Ambo 1.
            await Post<int>(Api + "PostModificaListaGiocataSortitaImporto", new[]
            {
                new GiocataSortitaImportoDTO { GiocataId = _giocata.GiocataId, GiocataSchedinaId = ids[0], lstImportiSchedina = { Pair(1, "Ambo") } }
            });
            // Ambo 1 is sent again alongside Estratto 2.5; only the missing pair is added, which
            // leaves two rows.
            await Post<int>(Api + "PostModificaListaGiocataSortitaImporto", new[]
            {
                new GiocataSortitaImportoDTO { GiocataId = _giocata.GiocataId, GiocataSchedinaId = ids[0], lstImportiSchedina = { Pair(1, "Ambo"), Pair(2.5, "Estratto") } }
            });
            Assert.Equal(new[] { $"{ids[0]} Ambo 1", $"{ids[0]} Estratto 2.5" }, StoredPairs());

            var schedina = await Get<GiocataSchedina>(Api + "GetGiocataSchedina?GiocataSchedinaId=" + ids[0]);
            schedina.Numeri = "1,2,9";
            // Its GiocataSchedinaId is 0, so the list change inserts it as a new slip while it
            // updates the first one.
            var nuova = new GiocataSchedina { GiocataId = _giocata.GiocataId, Numeri = "4,5" };
            await Post<List<GiocataSchedina>>(Api + "PostModificaListaGiocataSchedina", new[] { schedina, nuova });
            Assert.Equal(new[] { "1,2,9", "4,5" }, (await Get<List<GiocataSchedina>>(Api + "GetElencoGiocateSchedine?GiocataId=" + _giocata.GiocataId)).Select(s => s.Numeri));

            // Only TotaleVincitaSchedina is set here; the next check shows that Numeri, Ruote and
            // PostaAmbo keep their stored values.
            await Post<List<GiocataSchedina>>(Api + "PostModificaListaGiocataTotaleVincitaSchedina", new[]
            {
                new GiocataSchedina { GiocataSchedinaId = ids[0], GiocataId = _giocata.GiocataId, TotaleVincitaSchedina = 250 }
            });
            var vinta = await Get<GiocataSchedina>(Api + "GetGiocataSchedina?GiocataSchedinaId=" + ids[0]);
            Assert.Equal((250.0, "1,2,9", "BA", 1.0), (vinta.TotaleVincitaSchedina, vinta.Numeri, vinta.Ruote, vinta.PostaAmbo));

            // No slip has id 0, so the lookup answers 404.
            Assert.Equal(HttpStatusCode.NotFound, (await Client.GetAsync(Api + "GetGiocataSchedina?GiocataSchedinaId=0")).StatusCode);
        }
    }
}
