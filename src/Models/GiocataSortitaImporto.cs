/*
 * Links a slip of a play to one outcome and one amount, using ids into the Sortita and Importo
 * lookup tables. GiocataId and GiocataSchedinaId are both required, non-nullable keys.
 */
namespace RalmeLin.Models
{
    public class GiocataSortitaImporto
    {
        public int GiocataSortitaImportoId { get; set; }
        public int GiocataId { get; set; }
        public int GiocataSchedinaId { get; set; }
        public int SortitaId { get; set; }
        public int ImportoId { get; set; }

        public Giocata? Giocata { get; set; }
        public GiocataSchedina? GiocataSchedina { get; set; }
        public Sortita? Sortita { get; set; }
        public Importo? Importo { get; set; }
    }
}
