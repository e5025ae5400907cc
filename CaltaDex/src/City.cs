/*
 * Holds a city as an int Id and an optional name.
 */
namespace CaltaDex
{
    public class City
    {
        public int Id { get; set; }
        public string? Name { get; set; }
    }
}
