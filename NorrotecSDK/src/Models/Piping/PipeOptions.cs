/*
 * Two integer bounds on provided values, both zero unless set.
 */
namespace Norrotec.SDK.Models.Piping
{
    public class PipeOptions
    {
        public int min_provided_values { get; set; }
        public int max_provided_values { get; set; }
    }
}
