/*
 * Lookup row for a play type by name; the tests seed Sistema.
 */
namespace RalmeLin.Models
{
    public class TipoGiocata
    {
        public int TipoGiocataId { get; set; }
        public string? NomeTipoGiocata { get; set; }

        public ICollection<Giocata>? Giocate { get; set; }
    }
}
