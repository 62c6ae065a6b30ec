/*
 * One slip of a play. It holds its numbers and wheels as strings, a stake for each outcome kind in
 * the Posta fields plus a total, receipt fields such as CodiceRicevitoria, and a total win. It
 * links to its play through GiocataId and owns winnings rows and outcome-stake rows. The tests
 * save Numeri comma-separated and Ruote as one wheel code.
 */
namespace RalmeLin.Models
{
    public class GiocataSchedina
    {
        public int GiocataSchedinaId { get; set; }
        public int GiocataId { get; set; }
        public string? Numeri { get; set; }
        public string? Ruote { get; set; }
        public double PostaEstratto { get; set; }
        public double PostaEstrattoDeterminato { get; set; }
        public double PostaAmbo { get; set; }
        public double PostaAmbetto { get; set; }
        public double PostaTerno { get; set; }
        public double PostaQuaterna { get; set; }
        public double PostaCinquina { get; set; }
        public string? PosizioneEstrattoDeterminato { get; set; }
        public double TotalePostaSchedina { get; set; }
        public DateTime? DataGiocataRicevitoria { get; set; }
        public string? CodiceRicevitoria { get; set; }
        public string? NumeroTerminale { get; set; }
        public string? NumeroGiocata { get; set; }
        public string? NumeroSerialeScontrino { get; set; }
        public string? Immagine { get; set; }
        public double TotaleVincitaSchedina { get; set; }

        public Giocata? Giocate { get; set; }
        public ICollection<GiocataSchedinaVincita>? GiocateSchedineVincite { get; set; }
        public ICollection<GiocataSortitaImporto>? GiocateSortiteImporti { get; set; }
    }
}
