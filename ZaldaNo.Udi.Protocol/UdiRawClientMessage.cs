using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Net.Sockets;
using System.Text;

using ZaldaNo.Framework.Logging;
using ZaldaNo.Udi;

namespace ZaldaNo.Udi.Protocol
{
  /// <summary>
  /// UDI data class (direction: client -> server).
  /// </summary>
  public class UdiRawClientMessage : IUdiRawMessage
  {
    #region Class Constants

    /// <summary>
    /// Buffer size of integer (byte).
    /// </summary>
    private const int BufferSizeOfInt = sizeof(int);

    /// <summary>
    /// Buffer index of message length.
    /// </summary>
    private const int BufferIndexOfMessageLength = 0;

    /// <summary>
    /// Buffer index of parameter ID.
    /// </summary>
    private const int BufferIndexOfParameterID = BufferIndexOfMessageLength + BufferSizeOfInt;

    /// <summary>
    /// Buffer index of first index.
    /// </summary>
    private const int BufferIndexOfFirstIndex = BufferIndexOfParameterID + BufferSizeOfInt;

    /// <summary>
    /// Heidenhain communication protocol header.
    /// </summary>
    private const string HeidenhainProtocolHeader = "146~~~";

    /// <summary>
    /// Buffer index of job ID.
    /// </summary>
    private const int BufferIndexOfJobID = BufferIndexOfFirstIndex + (UdiDefinitions.NumberOfIndex * BufferSizeOfInt);

    /// <summary>
    /// Buffer index of data.
    /// </summary>
    private const int BufferIndexOfData = BufferIndexOfJobID + BufferSizeOfInt;

    #endregion Class Constants

    /// <summary>
    /// Parameter ID.
    /// </summary>
    private int m_parameterId;

    /// <summary>
    /// Indexes.
    /// </summary>
    private ReadOnlyCollection<int> m_indexes;

    /// <summary>
    /// Job ID.
    /// </summary>
    private int m_jobId;

    /// <summary>
    /// Data.
    /// </summary>
    private ReadOnlyCollection<byte> m_data;

    /// <summary>
    /// Gets parameter ID.
    /// </summary>
    public int ParameterId
    {
      get { return m_parameterId; }
    }

    /// <summary>
    /// Gets indexes.
    /// </summary>
    public ReadOnlyCollection<int> Indexes
    {
      get { return m_indexes; }
    }

    /// <summary>
    /// Gets job ID.
    /// </summary>
    public int JobId
    {
      get { return m_jobId; }
    }

    /// <summary>
    /// Gets data.
    /// </summary>
    public ReadOnlyCollection<byte> Data
    {
      get { return m_data; }
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="parameterId">Parameter ID.</param>
    /// <param name="indexes">Indexes.</param>
    /// <param name="jobId">Job ID.</param>
    /// <param name="data">Data.</param>
    public UdiRawClientMessage(int parameterId, IList<int> indexes, int jobId, IList<byte> data)
    {
      if (indexes == null)
      {
        throw new ArgumentNullException("indexes", @"indexes != null");
      }

      // The layout has a fixed width, so any other index count would shift the job ID and data
      // offsets.
      if (indexes.Count != UdiDefinitions.NumberOfIndex)
      {
        throw new ArgumentOutOfRangeException("indexes", @"indexes.Count == UdiDefinitions.NumberOfIndex");
      }

      this.m_parameterId = parameterId;
      // ReadOnlyCollection wraps the caller's list without copying it, so later changes to that
      // list show through Indexes.
      this.m_indexes = new ReadOnlyCollection<int>(indexes);
      this.m_jobId = jobId;
      if (data == null)
      {
        this.m_data = null;
      }
      else
      {
        this.m_data = new ReadOnlyCollection<byte>(data);
      }
    }

    /// <summary>
    /// Creates a send buffer.
    /// </summary>
    /// <returns>A send buffer.</returns>
    public ReadOnlyCollection<byte> CreateSendBuffer()
    {
      // The frame layout is: length (4 bytes), parameter ID (4), NumberOfIndex indexes (4 each),
      // job ID (4), data (any length), checksum (4). Every int uses BitConverter's machine byte
      // order.
      List<byte> sendBuffer = new List<byte>();
      
      // Parameter ID.
      sendBuffer.AddRange(BitConverter.GetBytes(this.m_parameterId));
      
      // Indexes.
      List<byte> indexesBuffer = new List<byte>();
      foreach (int index in this.m_indexes)
      {
        indexesBuffer.AddRange(BitConverter.GetBytes(index));
      }

      sendBuffer.AddRange(indexesBuffer);
      
      // Job ID.
      sendBuffer.AddRange(BitConverter.GetBytes(this.m_jobId));
      
      // Data.
      if (this.m_data != null)
      {
        sendBuffer.AddRange(this.m_data);
      }
      
      // Checksum.
      int checksum = 0;
      int messageLength = 0;
      foreach (byte data in sendBuffer)
      {
        // Each byte is summed as signed, so 0xFF adds -1. The sum covers the parameter ID through
        // the data and excludes the length field, which matches the range Receive sums.
        checksum += (sbyte)data;
        messageLength++;
      }

      // Message length.
      messageLength += 4;
      // These two additions count the length field and the checksum. The value is therefore the
      // whole frame size: with no data it is 16 + 4 * NumberOfIndex, which is the smallest length
      // Receive accepts.
      messageLength += 4;

      byte[] messageLengthBytes = BitConverter.GetBytes(messageLength);

      // The length is inserted at offset 0 only after the body is complete, because its value
      // depends on the body size.
      sendBuffer.InsertRange(BufferIndexOfMessageLength, messageLengthBytes);
      sendBuffer.AddRange(BitConverter.GetBytes(checksum));
      return sendBuffer.AsReadOnly();
    }

    /// <summary>
    /// Retrieves data as a raw type of string.
    /// </summary>
    /// <returns>Message data as a raw type of string.</returns>
    public string GetDataAsRawString()
    {
      if (m_data == null)
      {
        return string.Empty;
      }

      // Trailing NUL padding is removed so zero-filled payloads decode to their text only.
      string textData = Encoding.UTF8.GetString(m_data.ToArray()).TrimEnd('\0');
      return textData;
    }

    /// <summary>
    /// Retrieves data as a type of string.
    /// </summary>
    /// <returns>Message data as a type of string.</returns>
    public ReadOnlyCollection<string> GetDataAsString()
    {
      string textData = this.GetDataAsRawString();
      // Empty or null data yields a single empty string, not an empty list.
      string[] buffer = textData.Split('|');
      return buffer.ToList().AsReadOnly();
    }

    /// <summary>
    /// Retrieves data as a type of double-precision floating-point numerical value.
    /// </summary>
    /// <returns>Message data as a type of double-precision floating-point numerical value.</returns>
    public ReadOnlyCollection<double> GetDataAsDouble()
    {
      string[] buffer = this.GetDataAsRawString().Split('|');
      List<double> result = new List<double>();
      foreach (string textData in buffer)
      {
        // Empty or null data gives one empty field, and Double.Parse throws FormatException on it.
        result.Add(Double.Parse(textData, CultureInfo.InvariantCulture));
      }

      return result.AsReadOnly();
    }

    /// <summary>
    /// Retrieves data as a type of integer numerical value.
    /// </summary>
    /// <returns>Message data as a type of integer numerical value.</returns>
    public ReadOnlyCollection<int> GetDataAsInt()
    {
      string[] buffer = this.GetDataAsRawString().Split('|');
      List<int> result = new List<int>();
      foreach (string textData in buffer)
      {
        double doubleData = Double.Parse(textData, CultureInfo.InvariantCulture);
        // The cast truncates toward zero, so "2.9" gives 2 and "-2.9" gives -2.
        result.Add((int)doubleData);
      }

      return result.AsReadOnly();
    }

    /// <summary>
    /// Receives a UDI packet.
    /// </summary>
    /// <param name="socket">Client socket.</param>
    /// <param name="timeoutMilliSec">Timeout value [ms].</param>
    /// <param name="receiveState">Receiving state.</param>
    /// <returns>A UDI message (if failed, null).</returns>
    public static UdiRawClientMessage Receive(Socket socket, int timeoutMilliSec, out MessageReceiveState receiveState)
    {
      if (socket == null)
      {
        throw new ArgumentNullException("socket", @"socket != null");
      }

      ILogger logger = LoggingService.Default.GetLogger(typeof(UdiRawClientMessage).Name);
      UdiRawClientMessage message = null;
      // Every early return that does not set a state reports Closed. This includes a dropped
      // protocol header, an invalid length and exceptions.
      receiveState = MessageReceiveState.Closed;
      try
      {
        // 受信パケットバッファ.
        const int BufferSize = UdiDefinitions.MaxReceiveLength;
        
        // 受信パケットのサイズ.
        int messageSize = BufferSize;
        bool isMessageSizeDecided = false;
        
        // 受信パケットのサイズ.
        int nLength = 0;
        byte[] buffer = new byte[BufferSize];
        while (nLength < messageSize)
        {
          int len;
          if (isMessageSizeDecided)
          {
            // Once the header has arrived, the rest of the frame is read with no timeout.
            socket.ReceiveTimeout = 0;
            len = socket.Receive(buffer, nLength, messageSize - nLength, SocketFlags.None);
          }
          else
          {
            // 先頭 4 byte = 受信パケットのサイズ.
            try
            {
              // Negative timeouts are clamped to 0, which the socket treats as no timeout.
              socket.ReceiveTimeout = Math.Max(0, timeoutMilliSec);
            }
            catch (Exception ex)
            {
              logger.Warn("UdiRawClientMessage.Receive() : failed to set ReceiveTimeout", ex);
              return null;
            }

            try
            {
              // Only the 4-byte length is read until the size is known, so no bytes of a following
              // frame are consumed. A short read loops back for the rest.
              len = socket.Receive(buffer, nLength, BufferSizeOfInt - nLength, SocketFlags.None);
            }
            catch (SocketException socketEx)
            {
              if (socketEx.SocketErrorCode == SocketError.TimedOut)
              {
                receiveState = MessageReceiveState.Timeout;
              }

              return null;
            }
          }

          // A zero-byte read means the peer has closed the connection.
          if (len <= 0)
          {
            // 接続切断.
            logger.Info(@"UDIRawClientMessage.Receive() : connection closed by client");
            receiveState = MessageReceiveState.Closed;
            return null;
          }

          nLength = nLength + len;

          // 伝送データの先頭 4byte の文字列を見て Heidenhai 通信要求かどうか判断する.
          if (!isMessageSizeDecided && (nLength >= BufferSizeOfInt))
          {
            // If the first 4 bytes match the start of the protocol header, the remaining header
            // characters are read to tell the two apart. A full header match discards the message
            // and leaves the state as Closed.
            if (Encoding.UTF8.GetString(buffer, 0, BufferSizeOfInt) == HeidenhainProtocolHeader.Substring(0, BufferSizeOfInt))
            {
              // Heidenhain communication protocol があるかもしれないので、さらに“146~~~”の読み込みを試みる.
              socket.ReceiveTimeout = 0;

              len = socket.Receive(buffer, nLength, HeidenhainProtocolHeader.Length - BufferSizeOfInt, SocketFlags.None);
              string protocolHeader = Encoding.UTF8.GetString(buffer, 0, HeidenhainProtocolHeader.Length);
              if (protocolHeader == HeidenhainProtocolHeader)
              {
                logger.Debug("Ignore message: " + protocolHeader);             
                return null;
              }

              // When it is not the header, the extra bytes belong to the frame and must be
              // counted.
              nLength += len;
            }

            // パケットの大きさ読み直し.
            messageSize = BitConverter.ToInt32(buffer, BufferIndexOfMessageLength);
            // The minimum is a frame with no data (header fields plus checksum). The maximum is
            // the receive buffer capacity.
            if ((messageSize < BufferIndexOfData + BufferSizeOfInt) || (messageSize > BufferSize))
            {
              logger.Warn(@"UDIRawClientMessage.Receive() : invalid message length " + messageSize);
              return null;
            }

            // The buffer is shrunk to exactly messageSize, so the loop stops at the frame end and
            // the checksum is read from the last 4 bytes.
            byte[] backup = buffer;
            buffer = new byte[messageSize];
            for (int i = 0; i < nLength; i++)
            {
              buffer[i] = backup[i];
            }
            
            // パケットの大きさは、次回から読まない.
            isMessageSizeDecided = true;
          }
        }

        // 受信パケットの展開処理.
        // パラメータ ID.
        int nParameterID = BitConverter.ToInt32(buffer, BufferIndexOfParameterID);

        // インデックス.
        int[] nIndex = new int[UdiDefinitions.NumberOfIndex];
        for (int i = 0; i < UdiDefinitions.NumberOfIndex; i++)
        {
          nIndex[i] = BitConverter.ToInt32(buffer, BufferIndexOfFirstIndex + (BufferSizeOfInt * i));
        }

        // ジョブ ID.
        int nJobID = BitConverter.ToInt32(buffer, BufferIndexOfJobID);

        // データ.
        // データがあるかどうかは「メッセージ長」から「メッセージ長」「ジョブID」「チェックサム」のバッファサイズを引いて判断する.
        byte[] data = null;
        // The data size is the length minus the header fields and the checksum. If it is zero,
        // Data stays null.
        int nDataSize = messageSize - BufferIndexOfData - BufferSizeOfInt;
        if (0 < nDataSize)
        {
          data = new byte[nDataSize];
          Array.Copy(buffer, BufferIndexOfData, data, 0, nDataSize);
        }

        // チェックサム.
        int wkCheckSum = BitConverter.ToInt32(buffer, messageSize - BufferSizeOfInt);

        int checksum = 0;
        // This uses the same byte range and signed sum as CreateSendBuffer.
        for (int i = BufferSizeOfInt; i < (messageSize - BufferSizeOfInt); i++)
        {
          checksum += (sbyte)buffer[i];
        }

        // 出力する.
        message = new UdiRawClientMessage(nParameterID, nIndex, nJobID, data);
      }
      catch (SocketException socketEx)
      {
        switch (socketEx.SocketErrorCode)
        {
          // These two codes are treated as an ordinary close and logged at Info. All other socket
          // errors are logged as warnings.
          case SocketError.Interrupted:
          case SocketError.ConnectionAborted:
            // 接続切断.
            logger.Info(@"UDIRawClientMessage.Receive() : connection closed by server");
            break;
          default:
            logger.Warn(@"UDIRawClientMessage.Receive() : SocketException", socketEx);
            break;
        }
        
        return null;
      }
      catch (Exception ex)
      {
        logger.Warn(@"UDIRawClientMessage.Receive() : exception", ex);
        return null;
      }

      // Received is set only after the whole frame has been parsed.
      receiveState = MessageReceiveState.Received;
      return message;
    }
  }
}
