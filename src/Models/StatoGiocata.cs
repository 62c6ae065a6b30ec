/*
 * Lookup row for a play state by name, such as the seeded Aperta.
 */
namespace RalmeLin.Models
{
    public class StatoGiocata
    {
        public int StatoGiocataId { get; set; }
        public string? NomeStatoGiocata { get; set; }

        public ICollection<Giocata>? Giocate { get; set; }
    }
}
