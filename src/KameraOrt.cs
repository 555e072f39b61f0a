/*
 * Slim list-box item built from a Camera; its Id is sent back to refresh that camera.
 */
namespace TrafikverketKamera
{
    public class KameraOrt
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string? Location { get; set; }
    }
}
