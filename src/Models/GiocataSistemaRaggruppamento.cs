/*
 * One grouping of a system, held as a string; the tests store 1-2 with a hyphen.
 */
namespace RalmeLin.Models
{
    public class GiocataSistemaRaggruppamento
    {
        public int GiocataSistemaRaggruppamentoId { get; set; }
        public int GiocataSistemaId { get; set; }
        public string? Raggruppamento { get; set; }

        public GiocataSistema? GiocateSistema { get; set; }
    }
}
