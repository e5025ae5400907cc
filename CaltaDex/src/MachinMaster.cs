/*
 * Machine row holding an int type id and a name; unlike most records here, no property is marked
 * [Key].
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace CaltaDex
{
    public class MachinMaster
    {
        public int Id { get; set; }

        public int MachinTypeId { get; set; }

        public string MachinName { get; set; }
    }
}
