/*
 * One group of a system, held as a free string; the tests store values such as 1,2.
 */
namespace RalmeLin.Models
{
    public class GiocataSistemaGruppo
    {
        public int GiocataSistemaGruppoId { get; set; }
        public int GiocataSistemaId { get; set; }
        public string? Gruppo { get; set; }

        public GiocataSistema? GiocateSistema { get; set; }
    }
}
