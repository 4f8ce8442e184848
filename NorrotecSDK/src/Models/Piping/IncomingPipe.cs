/*
 * Groups piped data with its route and options; pipe_data starts as an empty list, while the other
 * two properties start null.
 */
using System.Collections.Generic;

namespace Norrotec.SDK.Models.Piping
{
    public class IncomingPipe
    {
        public List<PipeData> pipe_data { get; set; } = new List<PipeData>();
        public PipeRoute pipe_route { get; set; }
        public PipeOptions pipe_options { get; set; }
    }
}
