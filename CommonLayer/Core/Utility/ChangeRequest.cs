namespace jalneLin.Filing.CommonLayer.Core.Utility
{
    /// <summary>
    /// A change of one field: the column to write and its new value
    /// </summary>
    public class ChangeRequest
    {
        /// <summary>
        /// The column name
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// The new value, as text
        /// </summary>
        public string Data { get; set; }
    }
}
