using System.Collections.ObjectModel;

namespace ZaldaNo.Udi.Protocol
{
    /// <summary>
    /// The interface provides functionality for a UDI message.
    /// </summary>
    public interface IUdiMessage
    {
        /// <summary>
        /// Creates the send message. Use to send message from a client.
        /// </summary>
        /// <returns>The send message.</returns>
        ReadOnlyCollection<byte> CreateSendBuffer();
    }

    /// <summary>
    /// Raw Message Interface.
    /// </summary>
    public interface IUdiRawMessage : IUdiMessage
    {
        /// <summary>
        /// Gets the raw message data as a string object.
        /// </summary>
        /// <returns>String object for raw message data.</returns>
        string GetDataAsRawString();

        /// <summary>Gets the string list data from the raw message.</summary>
        /// <returns>String list from the message.</returns>
        ReadOnlyCollection<string> GetDataAsString();

        /// <summary>
        /// Gets the double list data from the raw data.
        /// </summary>
        /// <returns>Double list from the message.</returns>
        ReadOnlyCollection<double> GetDataAsDouble();

        /// <summary>
        /// Gets the integer list data from the raw data.
        /// </summary>
        /// <returns>Integer list from the message.</returns>
        ReadOnlyCollection<int> GetDataAsInt();
    }
}
