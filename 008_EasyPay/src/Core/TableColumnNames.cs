namespace EasyPay.Core
{
    /// <summary>
    /// This structure is a collection of column names used in various tables.
    /// </summary>
    public struct TableColumnNames
    {
        /// <summary>
        /// Display Name
        /// </summary>
        public const string DisplayName = "DisplayName";

        /// <summary>
        /// DBField
        /// </summary>
        public const string DBFieldName = "DBFieldName";

        /// <summary>
        /// DataType
        /// </summary>
        public const string DataType = "DataType";

        /// <summary>
        /// IsCompulsory
        /// </summary>
        public const string IsCompulsory = "IsCompulsory";
    }
}
