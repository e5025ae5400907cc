/*
 * Holds an item entry keyed by ItemDetail_ID, with an int Item_Id beside the item, user and design
 * text.
 */
using System.ComponentModel.DataAnnotations;

namespace CaltaDex
{
    public class ItemDetail
    {
        [Key]
        public int ItemDetail_ID { get; set; }
        public string? Item { get; set; }
        public string? UserName { get; set; }
        public string? DesignName { get; set; }
        public int Item_Id { get; set; }
    }
}
