/*
 * Names a brand, a set of mission ids, and folder ids to add to them and to remove from them.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class MissionFoldersInput
    {
        public Guid brand_id { get; set; }

        public Guid[] mission_ids { get; set; }

        public Guid[] folders_to_add { get; set; }

        public Guid[] folders_to_remove { get; set; }
    }
}
