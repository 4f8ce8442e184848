namespace Norrotec.SDK
{
    /// <summary>
    /// Envelope carrying one item.
    /// </summary>
    public class ItemResult<T> : ActionResult
    {
        public T item { get; set; }
    }

    /// <summary>
    /// Envelope carrying one item and its meta data.
    /// </summary>
    public class ItemResult<T, M> : ItemResult<T>
    {
        public M meta { get; set; }
    }

    /// <summary>
    /// Envelope carrying one item, its meta data and a detail part.
    /// </summary>
    public class ItemResult<T, M, D> : ItemResult<T, M>
    {
        public D detail { get; set; }
    }
}
