/*
 * A request that names a play and a slip and gives its outcome-amount pairs by name and value
 * instead of by ids.
 */
namespace RalmeLin.Models
{
    public class GiocataSortitaImportoDTO
    {
        public int GiocataId { get; set; }
        public int GiocataSchedinaId { get; set; }
        public List<ImportoSchedina> lstImportiSchedina { get; set; } = new();
    }
}
