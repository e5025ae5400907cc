/*
 * Stock row keyed by GalvanizMaterialId that carries GalvanizId, plus the item name and the
 * received and issued amounts as unvalidated text.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaltaDex
{
    public  class materiyalstock
    {
        [Key]
       
        public int GalvanizMaterialId { get; set; }    

        
        public int GalvanizId { get; set; }    

        
        public string Itemname { get; set; }

        public string received { get; set; }

        public string issue { get; set; }
        
    }
}
