using System.Collections.Generic;

namespace Norrotec.SDK
{
    /// <summary>
    /// Envelope carrying a list of items.
    /// </summary>
    public class ListResult<T> : ActionResult
    {
        public List<T> items { get; set; }
    }

    /// <summary>
    /// Envelope carrying a list of items and their meta data.
    /// </summary>
    public class ListResult<T, M> : ListResult<T>
    {
        public M meta { get; set; }
    }

    /// <summary>
    /// Envelope carrying a list of items, their meta data and a detail part.
    /// </summary>
    public class ListResult<T, M, D> : ListResult<T, M>
    {
        public D detail { get; set; }
    }
}
