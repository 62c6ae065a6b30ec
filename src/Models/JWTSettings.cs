/*
 * Has no members, so an instance carries no values.
 */
namespace RalmeLin.Models
{
    public class JWTSettings
    {
    }
}
