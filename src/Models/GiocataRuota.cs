/*
 * A join row that links one play to one wheel; a play can have many such rows.
 */
namespace RalmeLin.Models
{
    public class GiocataRuota
    {
        public int GiocataRuotaId { get; set; }
        public int GiocataId { get; set; }
        public int RuotaId { get; set; }

        public Giocata? Giocata { get; set; }
        public Ruota? Ruota { get; set; }
    }
}
