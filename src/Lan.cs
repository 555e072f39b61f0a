/*
 * County entry for the combo box; LanNr becomes the CountyNo filter value in the query.
 */
namespace TrafikverketKamera
{
    public class Lan
    {
        public int LanNr { get; set; }
        public string Namn { get; set; }
    }
}
