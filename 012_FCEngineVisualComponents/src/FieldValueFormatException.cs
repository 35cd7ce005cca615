/*
 * Exception type for field-value format errors, with the four standard constructors; it is marked
 * Serializable.
 */
namespace FCEngine.VisualComponents {
    using System;
    using System.Runtime.Serialization;

    [Serializable()]
    internal class FieldValueFormatException : Exception {
        #region Constructors
        public FieldValueFormatException() {
        }

        public FieldValueFormatException(string message) : base(message) {
        }

        /// <summary>
        /// Used when an instance is deserialized, restoring the message and inner exception from
        /// info.
        /// </summary>
        public FieldValueFormatException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }

        public FieldValueFormatException(string message, Exception inner) : base(message, inner) {
        }
        #endregion
    }
}
