/*
 * A play flattened for API responses, with lookup names next to their ids and related rows as
 * plain lists. In GetGiocateSortiteImporti replies the tests expect one Sortite and one Importi
 * entry per outcome-stake row, so the same outcome or amount can appear more than once.
 */
namespace RalmeLin.Models
{
    public class GiocataDTO
    {
        public int GiocataId { get; set; }
        public int TipoGiocataId { get; set; }
        public string? NomeTipoGiocata { get; set; }
        public int StatoGiocataId { get; set; }
        public string? NomeStatoGiocata { get; set; }
        public DateTime DataInserimento { get; set; }
        public DateTime? DataGiocata { get; set; }
        public string? Numeri { get; set; }
        public string? NoteGiocata { get; set; }
        public bool Attiva { get; set; }
        public bool Verificata { get; set; }
        public List<Ruota>? Ruote { get; set; }
        public List<Sortita>? Sortite { get; set; }
        public List<Importo>? Importi { get; set; }
        public ICollection<GiocataSortitaImporto>? GiocateSortiteImporti { get; set; }
        public GiocataSistema? GiocateSistema { get; set; }
        public ICollection<GiocataSistemaGruppo>? GiocateSistemaGruppi { get; set; }
        public ICollection<GiocataSistemaRaggruppamento>? GiocateSistemaRaggruppamenti { get; set; }
        public Salvadanaio? Salvadanaio { get; set; }
    }
}
