/*
 * An account with a required email, password and source, optional names and hire date, and exactly
 * one role. It owns refresh tokens and plays, both linked through required UserId keys, so
 * deleting a user cascades to them.
 */
namespace RalmeLin.Models
{
    public class User
    {
        public int UserId { get; set; }
        public string EmailAddress { get; set; } = null!;
        public string Password { get; set; } = null!;
        public string Source { get; set; } = null!;
        public string? FirstName { get; set; }
        public string? MiddleName { get; set; }
        public string? LastName { get; set; }
        public DateTime? HireDate { get; set; }
        public int RoleId { get; set; }

        public Role? Role { get; set; }
        public ICollection<RefreshToken>? RefreshTokens { get; set; }
        public ICollection<Giocata>? Giocate { get; set; }
    }
}
