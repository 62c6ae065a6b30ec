/*
 * A token string of up to 200 characters with an expiry date, owned by exactly one user.
 */
namespace RalmeLin.Models
{
    public class RefreshToken
    {
        public int TokenId { get; set; }
        public int UserId { get; set; }
        public string Token { get; set; } = null!;
        public DateTime ExpiryDate { get; set; }

        public User? User { get; set; }
    }
}
