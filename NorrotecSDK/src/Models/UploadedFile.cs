/*
 * Describes an uploaded file by id, url, name, an Int32 size and a dimension string.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class UploadedFile
    {
        public String id { get; set; }
        public String url { get; set; }
        public String name { get; set; }
        public Int32 size { get; set; }
        public String dimension { get; set; }
    }
}
