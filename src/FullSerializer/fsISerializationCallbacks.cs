using System;

namespace FullSerializer {
    /// <summary>
    /// Provides an optional interface that objects can implement in order to
    /// receive callbacks when serialization/deserialization is about to occur.
    /// </summary>
    public interface fsISerializationCallbacks {
        void OnBeforeSerialize(Type storageType);
        /// <summary>
        /// The after-serialize and before-deserialize hooks take fsData by ref, so an implementer
        /// may replace the data.
        /// </summary>
        void OnAfterSerialize(Type storageType, ref fsData data);
        void OnBeforeDeserialize(Type storageType, ref fsData data);
        void OnAfterDeserialize(Type storageType);
    }
}
