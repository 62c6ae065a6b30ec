/*
 * An amount paired with an outcome name, in the form a request sends them.
 */
namespace RalmeLin.Models
{
    public class ImportoSchedina
    {
        public double valore { get; set; }
        public string sortita { get; set; } = null!;
    }
}
