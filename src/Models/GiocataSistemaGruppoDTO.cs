/*
 * Wraps a list of groups, starting empty, so several can be saved at once.
 */
namespace RalmeLin.Models
{
    public class GiocataSistemaGruppoDTO
    {
        public int GiocataSistemaGruppoId { get; set; }
        public List<GiocataSistemaGruppo> lstGiocataSistemaGruppo { get; set; } = new();
    }
}
