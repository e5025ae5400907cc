using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaltaDex
{
    /// <summary>
    /// Lookup record for item types.
    /// </summary>
    public class TypeMaster
    {
        [Key]
        public int Type_ID { get; set; }        

        [Required(AllowEmptyStrings = false, ErrorMessage = "Type Name is Required...")]
        public string TypeName { get; set; }

        public string IsActive { get; set; }

        public string UserID { get; set; }

        public string FinalYear { get; set; }

        public string Status { get; set; }
       
    }
}
