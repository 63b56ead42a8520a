/*
 * Carries one import message, its kind and its text. Both are set once in the constructor, since
 * their setters are private.
 */
using System;

namespace Matrix.TorsaRix.OregConversion
{
    /// <summary>
    /// One message of the import, as OregConvertor raises it.
    /// </summary>
    public class ConversionMessage : EventArgs
    {
        /// <summary>
        /// OregConvertor sends ScriptStarting and ScriptFinished around each script, a DebugMessage
        /// for each row, and Error for failures.
        /// </summary>
        public enum enumMessageType
        {
            DebugMessage,
            ScriptStarting,
            ScriptFinished,
            Error
        }

        public enumMessageType MessageType { get; private set; }
        public string Message { get; private set; }

        public ConversionMessage(enumMessageType messageType, string message)
        {
            MessageType = messageType;
            Message = message;
        }
    }
}
