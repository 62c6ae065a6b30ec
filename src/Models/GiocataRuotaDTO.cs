/*
 * Pairs one play id with a wheel list that starts empty.
 */
namespace RalmeLin.Models
{
    public class GiocataRuotaDTO
    {
        public int GiocataId { get; set; }
        public List<Ruota> lstRuota { get; set; } = new();
    }
}
