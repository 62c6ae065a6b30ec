/*
 * Lookup row for a stake amount; NomeImporto holds the value as a double, for example 2.5.
 */
namespace RalmeLin.Models
{
    public class Importo
    {
        public int ImportoId { get; set; }
        public double NomeImporto { get; set; }

        public ICollection<GiocataSortitaImporto>? GiocateSortiteImporti { get; set; }
    }
}
