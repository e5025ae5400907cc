/*
 * Item master record keyed by Item_Id. Four names are marked required with AllowEmptyStrings
 * false, so validation fails when they are null, empty or whitespace. Stock levels and weights are
 * plain strings with no numeric or range checks, so a non-numeric weight passes, and so does a
 * MinimumLevel of "50" with a MaxLevel of "10".
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaltaDex
{
    public class ItemMaster
    {
        [Key]
        public int Item_Id { get; set; }        

        [Required(AllowEmptyStrings = false, ErrorMessage = "Design Name is Required...")]
        public string DesignName { get; set; }        
        
        [Required(AllowEmptyStrings = false, ErrorMessage = "Type is Required...")]
        public string Type { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Metal Type is Required...")]
        public string MetalType { get; set; }

        public string Op_Stock { get; set; }

        public string MinimumLevel { get; set; }

        public string MaxLevel { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Measurement Unit Name is Required...")]
        public string MeasurementUnitName { get; set; }

        public string CastWeight { get; set; }
        public string FinishedWeight { get; set; }

        public string DrawingWeight { get; set; }

        public string IsActive { get; set; }

        public string UserID { get; set; }

        public string FinalYear { get; set; }

        public string Status { get; set; }

        /// <summary>
        /// TypeName, Metal_Name and Grade_Name are separate text fields beside Type, MetalType and
        /// MetalGrade; the class keeps no link between the pairs.
        /// </summary>
        public string TypeName { get; set; }

        public string Metal_Name { get; set; }

        /// <summary>
        /// CreatedDate is a non-nullable DateTime, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime CreatedDate { get; set; }

        public string PatttenOnPlate { get; set; }

        public string BoxWeight { get; set; }

        public string MetalGrade { get; set; }

        public string RequiredHardness { get; set; }
        
        public string ItemForIRN2 { get; set; }
        
        public string MaterialType { get; set; }

        public string Grade_Name { get; set; }

        public string GalvanizeWeight { get; set; }
        
    }
}
