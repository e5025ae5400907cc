/*
 * Holds a single optional Message string as a result value.
 */
namespace CaltaDex
{
    public class Success
    {
        public string? Message { get; set; }
    }
}
