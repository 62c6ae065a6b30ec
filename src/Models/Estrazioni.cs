/*
 * One stored draw: a date-only column, a wheel code and five drawn numbers, each capped at two
 * characters. EstrazioniTests saves wheel codes such as BA and zero-padded numbers such as 01.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RalmeLin.Models
{
    public class Estrazioni
    {
        [Key]
        public int EstrazioneId { get; set; }
        [Column(TypeName = "date")]
        public DateTime DataEstrazione { get; set; }
        [StringLength(2)]
        public string Ruota { get; set; } = null!;
        [StringLength(2)]
        public string Estrazione01 { get; set; } = null!;
        [StringLength(2)]
        public string Estrazione02 { get; set; } = null!;
        [StringLength(2)]
        public string Estrazione03 { get; set; } = null!;
        [StringLength(2)]
        public string Estrazione04 { get; set; } = null!;
        [StringLength(2)]
        public string Estrazione05 { get; set; } = null!;
    }
}
