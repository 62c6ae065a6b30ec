/*
 * A role description shared by many users; deleting a role cascades to its users.
 */
namespace RalmeLin.Models
{
    public class Role
    {
        public int RoleId { get; set; }
        public string RoleDesc { get; set; } = null!;

        public ICollection<User>? Users { get; set; }
    }
}
