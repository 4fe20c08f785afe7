namespace FullSerializer {
    /// <summary>
    /// OptIn is the strictest choice: an unmarked field is never serialized.
    /// </summary>
    public enum fsMemberSerialization {
        /// <summary>
        /// No fields will be serialized by default. You mark fields you want
        /// serialized using the [Serialize] attribute.
        /// </summary>
        OptIn,

        /// <summary>
        /// All public fields will be serialized by default. You can ignore
        /// fields by using the [NonSerialized] attribute.
        /// </summary>
        OptOut,

        /// <summary>
        /// Default serialization behavior.
        /// </summary>
        Default
    }
}
