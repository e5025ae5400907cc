/*
 * Holds an admin row keyed by Admin_Id, with an optional user name and password.
 */
using System.ComponentModel.DataAnnotations;

namespace CaltaDex
{
    public class AdminLogin
    {
        [Key]
        public int Admin_Id { get; set; }
        public string? UserName { get; set; }
        public string? Password { get; set; }
    }
}
