/*
 * Lookup row for a wheel by name, referenced from the play-wheel join rows.
 */
namespace RalmeLin.Models
{
    public class Ruota
    {
        public int RuotaId { get; set; }
        public string? NomeRuota { get; set; }

        public ICollection<GiocataRuota>? GiocateRuote { get; set; }
    }
}
