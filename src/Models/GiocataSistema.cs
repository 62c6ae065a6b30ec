/*
 * System details of a play: the combination counts, costs, RapportoRiduzione and the winning
 * range. Groups and groupings hang off GiocataSistemaId. Giocata holds a single GiocateSistema, so
 * the one-to-one link keys each system to one play.
 */
namespace RalmeLin.Models
{
    public class GiocataSistema
    {
        public int GiocataSistemaId { get; set; }
        public int GiocataId { get; set; }
        public long CombinazioniSistemaIntegrale { get; set; }
        public long CombinazioniSistemaRidotto { get; set; }
        public double CostoSingolaSchedina { get; set; }
        public double CostoSistemaRidotto { get; set; }
        public double RapportoRiduzione { get; set; }
        public double VincitaMassima { get; set; }
        public double VincitaMinima { get; set; }

        public Giocata? Giocate { get; set; }
        public ICollection<GiocataSistemaGruppo>? GiocateSistemaGruppi { get; set; }
        public ICollection<GiocataSistemaRaggruppamento>? GiocateSistemiRaggruppamenti { get; set; }
    }
}
