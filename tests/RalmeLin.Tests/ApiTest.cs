/*
 * Gives each API test a client into the shared host, plus seed entities whose generated ids the
 * tests reuse. xUnit creates a new instance for every test, so the constructor reseeds before each
 * one. The helpers turn an unexpected status into a failed assertion or an exception.
 */
using System.Net.Http.Json;
using RalmeLin.Models;

namespace RalmeLin.Tests
{
    /// <summary>
    /// Each test starts on empty tables with the rows an operator fills in: a role, two users, play types and
    /// states, wheels, outcomes and amounts.
    /// </summary>
    [Collection("Api")]
    public abstract class ApiTest
    {
        protected readonly ApiFactory Factory;
        protected readonly HttpClient Client;
        /// <summary>
        /// Field initialisers run before the constructor, so every test gets fresh objects whose
        /// ids stay zero until the seeding SaveChanges fills them in.
        /// </summary>
        protected readonly User Anna = new() { EmailAddress = "anna@example.com", Password = "pw", Source = "test" };
        protected readonly User Bruno = new() { EmailAddress = "bruno@example.com", Password = "pw", Source = "test" };
        protected readonly TipoGiocata Sistema = new() { NomeTipoGiocata = "Sistema" };
        protected readonly StatoGiocata Aperta = new() { NomeStatoGiocata = "Aperta" };
        protected readonly StatoGiocata Vinta = new() { NomeStatoGiocata = "Vinta" };
        protected readonly Ruota Bari = new() { NomeRuota = "Bari" };
        protected readonly Ruota Napoli = new() { NomeRuota = "Napoli" };
        protected readonly Sortita Estratto = new() { NomeSortita = "Estratto" };
        protected readonly Sortita Ambo = new() { NomeSortita = "Ambo" };
        protected readonly Importo Uno = new() { NomeImporto = 1 };
        protected readonly Importo DuePuntoCinque = new() { NomeImporto = 2.5 };

        protected ApiTest(ApiFactory factory)
        {
            Factory = factory;
            Client = factory.CreateClient();
            factory.Reset();
            using var db = factory.Context();
            // Both users share one role object, so it is inserted once and they get the same
            // RoleId.
            var role = new Role { RoleDesc = "user" };
            Anna.Role = role;
            Bruno.Role = role;
            // The role is not listed here; it is inserted through the users' Role navigation.
            db.AddRange(Anna, Bruno, Sistema, Aperta, Vinta, Bari, Napoli, Estratto, Ambo, Uno, DuePuntoCinque);
            db.SaveChanges();
        }

        protected async Task<T> Post<T>(string url, object body)
        {
            var response = await Client.PostAsJsonAsync(url, body);
            // Post is only for creating calls: any status other than 201 fails the test before the
            // body is read.
            Assert.Equal(System.Net.HttpStatusCode.Created, response.StatusCode);
            return (await response.Content.ReadFromJsonAsync<T>())!;
        }

        /// <summary>
        /// GetFromJsonAsync throws on a non-success status, so tests that expect a 404 call
        /// Client.GetAsync instead.
        /// </summary>
        protected async Task<T> Get<T>(string url) => (await Client.GetFromJsonAsync<T>(url))!;

        protected Task<Giocata> PostGiocata(User user, DateTime dataInserimento, DateTime? dataGiocata = null, bool attiva = true) =>
            Post<Giocata>("/api/Giocate/PostSalvaGiocata", new Giocata
            {
                UserId = user.UserId,
                TipoGiocataId = Sistema.TipoGiocataId,
                StatoGiocataId = Aperta.StatoGiocataId,
                DataInserimento = dataInserimento,
                DataGiocata = dataGiocata,
                Numeri = "1,2,3",
                Attiva = attiva
            });
    }
}
