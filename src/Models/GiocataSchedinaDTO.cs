/*
 * Wraps a list of slips, starting empty, so several slips can be posted in one request.
 */
namespace RalmeLin.Models
{
    public class GiocataSchedinaDTO
    {
        public int GiocataSchedinaId { get; set; }
        public List<GiocataSchedina> lstGiocataSchedina { get; set; } = new();
    }
}
