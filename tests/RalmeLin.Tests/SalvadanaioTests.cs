/*
 * Exercises the piggy-bank endpoints under /api/salvadanaio/, which store spending records tied to
 * a play by GiocataId. The first test follows one record through save, change, win update and
 * read. The second gives each of several plays a record whose Spesa equals its play id. It then
 * checks which of Anna's records each date-filtered report returns, and in what order.
 */
using RalmeLin.Models;

namespace RalmeLin.Tests
{
    public class SalvadanaioTests : ApiTest
    {
        private const string Api = "/api/salvadanaio/";

        public SalvadanaioTests(ApiFactory factory) : base(factory)
        {
        }

        [Fact]
        public async Task APlaysPiggyBankIsSavedChangedAndRead()
        {
            var giocata = await PostGiocata(Anna, new DateTime(2024, 2, 1), new DateTime(2024, 2, 3));

            // Saving returns the stored record with its new id. The next change posts that record
            // back, so the row is found by SalvadanaioId.
            var salvadanaio = await Post<Salvadanaio>(Api + "PostSalvaSalvadanaio", new Salvadanaio { GiocataId = giocata.GiocataId, Spesa = 10 });
            Assert.True(salvadanaio.SalvadanaioId > 0);
            salvadanaio.Spesa = 12;
            await Post<Salvadanaio>(Api + "PostModificaSalvadanaio", salvadanaio);
            // The win update is keyed by GiocataId and carries Spesa 99, yet the read expects
            // Spesa 12. It must therefore take only Vincita, Ricavo and Performance_ROI.
            await Post<Salvadanaio>(Api + "PostModificaSalvadanaioVincita", new Salvadanaio { GiocataId = giocata.GiocataId, Spesa = 99, Vincita = 50, Ricavo = 38, Performance_ROI = 3.2 });

            var stored = await Get<Salvadanaio>(Api + "GetSalvadanaio?GiocataId=" + giocata.GiocataId);
            Assert.Equal((salvadanaio.SalvadanaioId, 12.0, 50.0, 38.0, 3.2), (stored.SalvadanaioId, stored.Spesa, stored.Vincita, stored.Ricavo, stored.Performance_ROI));
        }

        [Fact]
        public async Task AUsersPiggyBanksAreReportedByPlayDate()
        {
            var plays = new[]
            {
                await PostGiocata(Anna, new DateTime(2024, 1, 9), new DateTime(2024, 1, 10)),
                await PostGiocata(Anna, new DateTime(2024, 2, 14), new DateTime(2024, 2, 15)),
                await PostGiocata(Anna, new DateTime(2024, 3, 19), new DateTime(2024, 3, 20)),
                await PostGiocata(Anna, new DateTime(2024, 3, 25)),
                await PostGiocata(Bruno, new DateTime(2024, 4, 4), new DateTime(2024, 4, 5))
            };
            foreach (var giocata in plays)
            {
                // Spesa is set to the play id so each returned row can be matched back to its
                // play.
                await Post<Salvadanaio>(Api + "PostSalvaSalvadanaio", new Salvadanaio { GiocataId = giocata.GiocataId, Spesa = giocata.GiocataId });
            }
            // Report appends Anna's user id and turns each returned record into the index of its
            // play in plays, or -1 if none matches, so expected results read as positions.
            async Task<IEnumerable<int>> Report(string query) =>
                (await Get<List<SalvadanaioDTO>>($"{Api}{query}&UserId={Anna.UserId}")).Select(s => Array.FindIndex(plays, g => g.GiocataId == s.GiocataId));

            // Play 3 has no play date and play 4 belongs to Bruno, so neither appears in any
            // report. The rest come newest first.
            Assert.Equal(new[] { 2, 1, 0 }, await Report("GetElencoSalvadanai?"));
            Assert.Equal(new[] { 1 }, await Report("GetElencoSalvadanaiSingoloMese?intAnno=2024&intMese=2"));
            Assert.Equal(new[] { 1, 0 }, await Report("GetElencoSalvadanaiIntervalloMesi?intPrimoAnno=2024&intPrimoMese=1&intUltimoAnno=2024&intUltimoMese=2"));
            // The last month is March 2024. Play 3 was also inserted in March but, lacking a play
            // date, is still left out.
            Assert.Equal(new[] { 2 }, await Report("GetElencoSalvadanaiUltimoMese?"));
            // The range covers February and March, taking plays 2 and 1 and dropping January's
            // play 0.
            Assert.Equal(new[] { 2, 1 }, await Report("GetElencoSalvadanaiIntervalloDate?dtStartDate=2024-02-01&dtEndDate=2024-03-31"));
            var dto = (await Get<List<SalvadanaioDTO>>($"{Api}GetElencoSalvadanai?UserId={Anna.UserId}"))[0];
            Assert.Equal((new DateTime(2024, 3, 19), new DateTime(2024, 3, 20), (double)plays[2].GiocataId), (dto.DataInserimento, dto.DataGiocata, dto.Spesa));
        }
    }
}
