namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [FormsInPrintSet] table
    /// </summary>
    public class Formsinprintset : BaseTableModel
    {
        public int PrintSetID { get; set; }
        public int Form { get; set; }
        public int PrintSequence { get; set; }
        public int NumberOfCopies { get; set; }
    }
}
