/*
 * Mirrors the JSON shape of a camera reply, where RESPONSE holds RESULT entries that each hold a
 * Camera array, so JsonSerializer can fill it by property name. Both the county query and the
 * single-camera refresh are read through this tree. Location and Description are nullable and read
 * by the form, and Geometry carries coordinates as strings in two systems.
 */
using System;
using System.Text.Json.Serialization;

namespace TrafikverketKamera
{
    public class KameraRoot
    {
        public RESPONSE RESPONSE { get; set; }
    }

    public class RESPONSE
    {
        public RESULT[] RESULT { get; set; }
    }

    public class RESULT
    {
        public Camera[] Camera { get; set; }
    }

    public class Camera
    {
        public bool Active { get; set; }
        public string ContentType { get; set; }
        public int[] CountyNo { get; set; }
        public bool Deleted { get; set; }
        public int Direction { get; set; }
        public Geometry Geometry { get; set; }
        public bool HasFullSizePhoto { get; set; }
        public bool HasSketchImage { get; set; }
        public string IconId { get; set; }
        public string Id { get; set; }
        public DateTime ModifiedTime { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public DateTime PhotoTime { get; set; }
        public string PhotoUrl { get; set; }
        public string Status { get; set; }

        //Extra
        public string? Location { get; set; }
        public string? Description { get; set; }

    }

    public class Geometry
    {
        public string SWEREF99TM { get; set; }
        public string WGS84 { get; set; }
    }

}
