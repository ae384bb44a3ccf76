/*
 * Entity for one blank entry: Id is the database-assigned key and D1 through D8 are text fields.
 * The main view model searches by D1 and requires D1 to be non-empty before saving.
 */
using System.ComponentModel.DataAnnotations;

namespace FillBlank.Model
{
    public class Diplom 
    {
        public Diplom()
        {

        }

        [Key]
        public int Id { get; set; }
             public string D1 { get; set; }
        public string D2 { get; set; }

        public string D3 { get; set; }
        public string D4 { get; set; }
        public string D5 { get; set; }
        public string D6 { get; set; }
        public string D7 { get; set; }
        public string D8 { get; set; }
        
    }
}
