/*
 * The Salvadanaio money fields in one flat object, together with the play's id and both of its
 * dates.
 */
namespace RalmeLin.Models
{
    public class SalvadanaioDTO
    {
        public int GiocataId { get; set; }
        public DateTime DataInserimento { get; set; }
        public DateTime? DataGiocata { get; set; }
        public double Spesa { get; set; }
        public double? Vincita { get; set; }
        public double? Ricavo { get; set; }
        public double? Performance_ROI { get; set; }
    }
}
