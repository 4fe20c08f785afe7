namespace FullSerializer {
    /// <summary>
    /// Represents a particular kind of data that is contained by fsData.
    /// </summary>
    public enum fsDataType {
        /// <summary>
        /// Integers and floating values are separate kinds, Int64 and Double.
        /// </summary>
        Array,
        Object,
        Double,
        Int64,
        Boolean,
        String,
        Null
    }
}
