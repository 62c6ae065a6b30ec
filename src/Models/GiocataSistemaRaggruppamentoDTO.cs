/*
 * Wraps a list of groupings that starts empty, so they can all be posted in one request.
 */
namespace RalmeLin.Models
{
    public class GiocataSistemaRaggruppamentoDTO
    {
        public int GiocataSistemaRaggruppamentoId { get; set; }
        public List<GiocataSistemaRaggruppamento> lstGiocataSistemaRaggruppamento { get; set; } = new();
    }
}
