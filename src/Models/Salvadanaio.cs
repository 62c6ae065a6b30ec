/*
 * The money figures of one play. Spesa is required, while Vincita, Ricavo and Performance_ROI stay
 * null until they are set.
 */
namespace RalmeLin.Models
{
    public class Salvadanaio
    {
        public int SalvadanaioId { get; set; }
        public int GiocataId { get; set; }
        public double Spesa { get; set; }
        public double? Vincita { get; set; }
        public double? Ricavo { get; set; }
        public double? Performance_ROI { get; set; }

        public Giocata? Giocate { get; set; }
    }
}
