/*
 * Machine type lookup: an integer key marked [Key] and a free-text type name with no validation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace CaltaDex
{
    public class MachinTypeMaster
    {
        [Key]
        public int Id { get; set; }

        public string MachineType { get; set; }
    }
}
