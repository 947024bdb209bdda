/*
 * Holds a user name and a password as two plain settable strings.
 */
namespace bravator.Models
{
    public class LogOnModel
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
