/*
 * Lists of years and months plus the largest and smallest year and month, all as plain integers.
 */
namespace RalmeLin.Models
{
    public class GiocataDateDTO
    {
        public List<int>? lstAnniGiocate { get; set; }
        public List<int>? lstMesiGiocate { get; set; }
        public int AnnoMax { get; set; }
        public int MeseMax { get; set; }
        public int AnnoMin { get; set; }
        public int MeseMin { get; set; }
    }
}
