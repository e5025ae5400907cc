using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaltaDex
{
    /// <summary>
    /// Lookup record for process stages.
    /// </summary>
    public class StageProcessMaster
    {
        [Key]
        public int StageProcess_ID { get; set; }        

        [Required(AllowEmptyStrings = false, ErrorMessage = "NameOfProcess is Required...")]
        public string NameOfProcess { get; set; }

        public string IsActive { get; set; }

        public string UserID { get; set; }

        public string FinalYear { get; set; }

        public string Status { get; set; }        
    }
}
