/*
 * Winnings of one slip on one wheel: for each outcome kind, a count in the Uscite fields as a long
 * and an amount in the Vincita fields as a double. GiocataSchedinaId is a required key to a slip,
 * and GiocateSchedineTests expects a server error when a row names a slip id that doesn't exist.
 */
namespace RalmeLin.Models
{
    public class GiocataSchedinaVincita
    {
        public int GiocataSchedinaVincitaId { get; set; }
        public int GiocataSchedinaId { get; set; }
        public string? Numeri { get; set; }
        public string? Ruota { get; set; }
        public long UsciteEstratto { get; set; }
        public long UsciteEstrattoDeterminato { get; set; }
        public long UsciteAmbetto { get; set; }
        public long UsciteAmbo { get; set; }
        public long UsciteTerno { get; set; }
        public long UsciteQuaterna { get; set; }
        public long UsciteCinquina { get; set; }
        public double VincitaEstratto { get; set; }
        public double VincitaEstrattoDeterminato { get; set; }
        public double VincitaAmbetto { get; set; }
        public double VincitaAmbo { get; set; }
        public double VincitaTerno { get; set; }
        public double VincitaQuaterna { get; set; }
        public double VincitaCinquina { get; set; }

        public GiocataSchedina? GiocateSchedine { get; set; }
    }
}
