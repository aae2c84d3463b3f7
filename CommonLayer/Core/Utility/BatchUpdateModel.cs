namespace jalneLin.Filing.CommonLayer.Core.Utility
{
    /// <summary>
    /// A change of several fields: the model holding the new values and the columns to write
    /// </summary>
    public class BatchUpdateModel<T>
    {
        /// <summary>
        /// The model holding the new values
        /// </summary>
        public T Item { get; set; }

        /// <summary>
        /// The column names to write
        /// </summary>
        public List<string> FieldUpdates { get; set; } = new List<string>();
    }
}
