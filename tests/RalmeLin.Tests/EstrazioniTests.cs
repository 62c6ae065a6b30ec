/*
 * Tests the draw endpoints over HTTP. Saving answers Created with a Location that points at the
 * new row. Lookups filter by date and wheel. A second draw for the same date and wheel gets no
 * content, and the first one stays stored.
 */
using System.Net;
using System.Net.Http.Json;
using RalmeLin.Models;

namespace RalmeLin.Tests
{
    public class EstrazioniTests : ApiTest
    {
        public EstrazioniTests(ApiFactory factory) : base(factory)
        {
        }

        /// <summary>
        /// Only the date, wheel and first number vary; the other four numbers are fixed, so the
        /// tests tell draws apart by Estrazione01.
        /// </summary>
        private static Estrazioni Draw(string date, string ruota, string primo) => new()
        {
            DataEstrazione = DateTime.Parse(date),
            Ruota = ruota,
            Estrazione01 = primo,
            Estrazione02 = "22",
            Estrazione03 = "33",
            Estrazione04 = "44",
            Estrazione05 = "90"
        };

        /// <summary>
        /// Returns the raw response instead of going through Post, because a repeated draw answers
        /// 204 rather than 201.
        /// </summary>
        private Task<HttpResponseMessage> Save(Estrazioni draw) => Client.PostAsJsonAsync("/api/Estrazioni/PostSalvaEstrazione", draw);

        [Fact]
        public async Task SavingADrawAnswersCreatedWithItsNewId()
        {
            var response = await Save(Draw("2024-01-05", "BA", "01"));

            Assert.Equal(HttpStatusCode.Created, response.StatusCode);
            Assert.EndsWith("GetEstrazioni", response.Headers.Location!.AbsolutePath);
            var saved = (await response.Content.ReadFromJsonAsync<Estrazioni>())!;
            Assert.True(saved.EstrazioneId > 0);
            // The query carries the new id, for example ?id=7 for EstrazioneId 7.
            Assert.Equal("?id=" + saved.EstrazioneId, response.Headers.Location.Query);
            Assert.Equal(("BA", "01"), (saved.Ruota, saved.Estrazione01));
        }

        [Fact]
        public async Task DrawsAreLookedUpByDateAndWheel()
        {
            // Three rows: both wheels on the earlier date and only BA on the later one.
            await Save(Draw("2024-01-05", "BA", "01"));
            await Save(Draw("2024-01-05", "NA", "02"));
            await Save(Draw("2024-01-08", "BA", "03"));
            const string api = "/api/Estrazioni/";

            Assert.True(await Get<bool>(api + "GetEsisteEstrazione?DataEstrazione=2024-01-08&Ruota=BA"));
            // NA was drawn only on the earlier date, so asking for it on the later date gives
            // false.
            Assert.False(await Get<bool>(api + "GetEsisteEstrazione?DataEstrazione=2024-01-08&Ruota=NA"));
            Assert.Equal(3, (await Get<List<Estrazioni>>(api + "GetEstrazioni")).Count);
            // The wheels are sorted before comparing, so the endpoint's row order does not matter.
            Assert.Equal(new[] { "BA", "NA" }, (await Get<List<Estrazioni>>(api + "GetEstrazioniPerData?DataEstrazione=2024-01-05")).Select(e => e.Ruota).Order());
            Assert.Equal("02", (await Get<Estrazioni>(api + "GetEstrazioniPerDataRuota?DataEstrazione=2024-01-05&Ruota=NA")).Estrazione01);
            Assert.Equal(new DateTime(2024, 1, 8), await Get<DateTime>(api + "GetUltimaDataEstrazione"));
            // Single holds because only BA was drawn on the latest date.
            Assert.Equal("03", Assert.Single(await Get<List<Estrazioni>>(api + "GetUltimaEstrazione")).Estrazione01);
            // Three rows give two dates, because the earlier date is listed once.
            Assert.Equal(new[] { new DateTime(2024, 1, 5), new DateTime(2024, 1, 8) }, (await Get<List<DateTime>>(api + "GetElencoDateEstrazioni")).Order());
        }

        [Fact]
        public async Task ARepeatedDrawIsNotStoredAndAMissingOneIsNotFound()
        {
            await Save(Draw("2024-01-05", "BA", "01"));

            var again = await Save(Draw("2024-01-05", "BA", "09"));

            // The repeat answers 204, and the stored row keeps 01 instead of 09.
            Assert.Equal(HttpStatusCode.NoContent, again.StatusCode);
            Assert.Equal("01", Assert.Single(await Get<List<Estrazioni>>("/api/Estrazioni/GetEstrazioni")).Estrazione01);
            var missing = await Client.GetAsync("/api/Estrazioni/GetEstrazioniPerDataRuota?DataEstrazione=2024-01-05&Ruota=NA");
            Assert.Equal(HttpStatusCode.NotFound, missing.StatusCode);
        }
    }
}
