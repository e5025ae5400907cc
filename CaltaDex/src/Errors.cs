/*
 * Holds an error as an int number key and optional message text.
 */
using System.ComponentModel.DataAnnotations;

namespace CaltaDex
{
    public class Errors
    {
        [Key]
        public int ErrorNo { get; set; }
        public string? ErrorMessage { get; set; }
    }
}
