/*
 * Lookup row for an outcome kind by name, such as the seeded Ambo or Estratto.
 */
namespace RalmeLin.Models
{
    public class Sortita
    {
        public int SortitaId { get; set; }
        public string? NomeSortita { get; set; }

        public ICollection<GiocataSortitaImporto>? GiocateSortiteImporti { get; set; }
    }
}
