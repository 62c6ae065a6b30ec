/*
 * A play owned by one user, with a type and a state taken from lookup tables and its numbers held
 * as one string. Its optional sub-records are a single system, a single savings row, and
 * collections of wheels, slips and outcome-stake rows. The foreign keys match the related type
 * names plus Id.
 */
namespace RalmeLin.Models
{
    public class Giocata
    {
        public int GiocataId { get; set; }
        public int UserId { get; set; }
        public int TipoGiocataId { get; set; }
        public int StatoGiocataId { get; set; }
        public DateTime DataInserimento { get; set; }
        /// <summary>
        /// Stays null until a play date is given, while DataInserimento is always required.
        /// </summary>
        public DateTime? DataGiocata { get; set; }
        public string? Numeri { get; set; }
        public string? NoteGiocata { get; set; }
        public bool Attiva { get; set; }
        public bool Verificata { get; set; }

        public User? Users { get; set; }
        public TipoGiocata? TipiGiocata { get; set; }
        public StatoGiocata? StatiGiocata { get; set; }
        public GiocataSistema? GiocateSistema { get; set; }
        public Salvadanaio? Salvadanaio { get; set; }
        public ICollection<GiocataRuota>? GiocateRuote { get; set; }
        public ICollection<GiocataSchedina>? GiocateSchedine { get; set; }
        public ICollection<GiocataSortitaImporto>? GiocateSortiteImporti { get; set; }
    }
}
