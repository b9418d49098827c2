/*
 * Holds one server-to-client UDI message and converts it to and from its wire form.
 * CreateSendBuffer lays out length, parameter ID, indexes, data, job ID, error code and checksum,
 * and the static Receive reads that layout back from a socket and verifies the checksum. Data is
 * kept as raw bytes: GetDataAsRawString and GetDataAsString read it as UTF-8 text split on '|',
 * while GetDataAsDouble and GetDataAsInt read it as packed binary numbers in machine byte order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using ZaldaNo.Framework.Logging;
using ZaldaNo.Udi;

namespace ZaldaNo.Udi.Protocol
{
  /// <summary>
  /// UDI データ区切りクラス（方向：サーバ　-> クライアント）.
  /// </summary>
  public class UdiRawServerMessage : UdiLoggableObject, IUdiRawMessage
  {
    /// <summary>
    /// パラメータ ID.
    /// </summary>
    private int m_parameterId;

    /// <summary>
    /// インデックス.
    /// </summary>
    private ReadOnlyCollection<int> m_indexes;

    /// <summary>
    /// データ.
    /// </summary>
    private ReadOnlyCollection<byte> m_data;

    /// <summary>
    /// ジョブ ID.
    /// </summary>
    private int m_jobId;

    /// <summary>
    /// エラーコード.
    /// </summary>
    private int m_errorCode;

    /// <summary>
    /// パラメータ ID を取得する.
    /// </summary>
    public int ParameterId
    {
      get { return m_parameterId; }
    }

    /// <summary>
    /// インデックスを取得する.
    /// </summary>
    public ReadOnlyCollection<int> Indexes
    {
      get { return m_indexes; }
    }

    /// <summary>
    /// データを取得する.
    /// </summary>
    public ReadOnlyCollection<byte> Data
    {
      get { return m_data; }
    }

    /// <summary>
    /// ジョブ ID を取得する.
    /// </summary>
    public int JobId
    {
      get { return m_jobId; }
    }

    /// <summary>
    /// エラーコードを取得する.
    /// </summary>
    public int ErrorCode
    {
      get { return m_errorCode; }
    }

    /// <summary>
    /// コンストラクタ.
    /// </summary>
    /// <param name="parameterId">パラメータ ID.</param>
    /// <param name="indexes">インデックス.</param>
    /// <param name="data">データ.</param>
    /// <param name="jobId">ジョブ ID.</param>
    /// <param name="errorCode">エラーコード（0を正常終了とする）.</param>
    public UdiRawServerMessage(int parameterId, IList<int> indexes, IList<byte> data, int jobId, int errorCode)
      : base(typeof(UdiRawServerMessage).Name)
    {
      // Every index list must hold exactly UdiDefinitions.NumberOfIndex entries, because
      // CreateSendBuffer gives each index a fixed four bytes and Receive reads them at fixed
      // offsets.
      if (indexes == null)
      {
        throw new ArgumentNullException("indexes", @"indexes != null");
      }

      if (indexes.Count != UdiDefinitions.NumberOfIndex)
      {
        throw new ArgumentOutOfRangeException("indexes", @"indexes.Count == UdiDefinitions.NumberOfIndex");
      }

      this.m_parameterId = parameterId;
      // ReadOnlyCollection wraps the caller's list rather than copying it, so later changes to
      // that list show through in Indexes and in the send buffer.
      this.m_indexes = new ReadOnlyCollection<int>(indexes);
      // Null data stays null; CreateSendBuffer then writes no data bytes, and the GetDataAs
      // methods treat it like empty data.
      if (data == null)
      {
        this.m_data = null;
      }
      else
      {
        m_data = new ReadOnlyCollection<byte>(data);
      }

      this.m_jobId = jobId;
      this.m_errorCode = errorCode;
    }

    /// <summary>
    /// 送信用データを作成する.
    /// </summary>
    /// <returns>送信用データ.</returns>
    public ReadOnlyCollection<byte> CreateSendBuffer()
    {
      // Fields are appended in wire order, and the length prefix is inserted at the front
      // afterwards because it depends on the total size.
      List<byte> sendBuffer = new List<byte>();

      // パラメータ ID.
      sendBuffer.AddRange(BitConverter.GetBytes(m_parameterId));

      // インデックス.
      List<byte> indexesBuffer = new List<byte>();
      foreach (int index in m_indexes)
      {
        indexesBuffer.AddRange(BitConverter.GetBytes(index));
      }

      sendBuffer.AddRange(indexesBuffer);

      // データ.
      if (m_data != null)
      {
        // Unlike the client-to-server layout, data comes before the job ID and error code here, so
        // Receive locates those two fields from the data size.
        sendBuffer.AddRange(m_data);
      }

      // ジョブ ID.
      sendBuffer.AddRange(BitConverter.GetBytes(m_jobId));

      // エラーコード.
      sendBuffer.AddRange(BitConverter.GetBytes(m_errorCode));

      // チェックサム.
      int checksum = 0;
      int messageLength = 0;
      // Each byte is summed as a signed value, so 0xFF adds -1 and 0x7F adds 127, and the int
      // total can be negative.
      foreach (byte data in sendBuffer)
      {
        // チェックサムに関することで sbyte で取得する理由:
        //   DCCS やメガネのプログラムが C# ではなく C/C++ で開発されているため、
        //   型変換時（sbyte->int の後 byte->int）は、データの符号を考慮した変換されている前提をリリース初期から使っています。
        //   そのため unit8 ではなく連結先のクライアントや FANUC と同じく int8 で変換しています。
        checksum += (sbyte)data;
        messageLength++;
      }

      // 「メッセージ長」「チェックサム」の 2 つのバッファーサイズをメッセージ長に足す必要がある.
      messageLength += 4;
      // For example, if the loop counted 40 bytes, the length becomes 48, which covers every byte
      // of the finished buffer, including the prefix and the trailing checksum.
      messageLength += 4;

      byte[] messageLengthBytes = BitConverter.GetBytes(messageLength);
      // The length prefix bytes also go into the checksum, matching Receive, which sums every byte
      // from offset 0 up to the checksum field.
      foreach (byte nData in messageLengthBytes)
      {
        checksum += (sbyte)nData;
      }

      sendBuffer.InsertRange(0, messageLengthBytes);
      sendBuffer.AddRange(BitConverter.GetBytes(checksum));

      return sendBuffer.AsReadOnly();
    }

    /// <summary>
    /// データを文字列型で取得する（Raw 形式）.
    /// </summary>
    /// <returns>データ（文字列型(Raw)）.</returns>
    public string GetDataAsRawString()
    {
      string buffer = string.Empty;
      // Null or empty data gives an empty string; otherwise the bytes are decoded as UTF-8 and
      // trailing NUL padding is removed.
      if ((m_data != null) && (m_data.Count > 0))
      {
        buffer = Encoding.UTF8.GetString(m_data.ToArray());
        buffer = buffer.TrimEnd('\0');
      }

      return buffer;
    }

    /// <summary>
    /// データを文字列型で取得する.
    /// </summary>
    /// <returns>データ（文字列型）.</returns>
    public ReadOnlyCollection<string> GetDataAsString()
    {
      string buffer = this.GetDataAsRawString();
      // An empty raw string still splits into a list holding one empty entry, not an empty list.
      string[] buffers = buffer.Split('|');
      return buffers.ToList().AsReadOnly();
    }

    /// <summary>
    /// データを実数型で取得する.
    /// </summary>
    /// <returns>データ（実数型）.</returns>
    public ReadOnlyCollection<double> GetDataAsDouble()
    {
      List<double> result = new List<double>();
      if ((m_data != null) && (m_data.Count > 0))
      {
        byte[] buffer = m_data.ToArray();
        // Data is read as consecutive 8-byte doubles, the layout UdiServerDoubleMessage and
        // UdiServerIntMessage write; a trailing partial value makes BitConverter throw.
        for (int i = 0; i < buffer.Length; i += sizeof(double))
        {
          result.Add(BitConverter.ToDouble(buffer, i));
        }
      }

      return result.AsReadOnly();
    }

    /// <summary>
    /// データを整数型で取得する.
    /// </summary>
    /// <returns>データ（整数型）.</returns>
    public ReadOnlyCollection<int> GetDataAsInt()
    {
      List<int> result = new List<int>();
      if ((m_data != null) && (m_data.Count > 0))
      {
        byte[] buffer = m_data.ToArray();
        // Same stepping with 4-byte integers, so a data length that is not a multiple of 4 makes
        // BitConverter throw on the last partial value.
        for (int i = 0; i < buffer.Length; i += sizeof(int))
        {
          result.Add(BitConverter.ToInt32(buffer, i));
        }
      }

      return result.AsReadOnly();
    }

    /// <summary>
    /// UDI データ区切りを受信する.
    /// </summary>
    /// <param name="socket">接続済みソケットオブジェクト.</param>
    /// <returns>受信データ（null はエラー）.</returns>
    public static UdiRawServerMessage Receive(Socket socket)
    {
      if (socket == null)
      {
        throw new ArgumentNullException("socket", @"socket != null");
      }

      ILogger logger = LoggingService.Default.GetLogger(typeof(UdiRawServerMessage).Name);
      UdiRawServerMessage message = null;
      try
      {
        // 受信パケットバッファ.
        const int BufferSize = UdiDefinitions.MaxReceiveLength;

        // 受信パケットのサイズ.
        int messageSize = BufferSize;
        // Receive first reads only the header to learn the size, then sets this flag and reads the
        // rest; messageSize starts at the buffer maximum only so the loop keeps running until the
        // real size is known.
        bool isMessageSizeDecided = false;
        
        // 受信パケットのサイズ.
        int nLength = 0;
        byte[] buffer = new byte[BufferSize];
        while (nLength < messageSize)
        {
          int len;
          if (isMessageSizeDecided)
          {
            len = socket.Receive(buffer, nLength, messageSize - nLength, SocketFlags.None);
          }
          else
          {
            // Asking only for the missing header bytes keeps the first reads from taking bytes
            // beyond the header before the length is known.
            len = socket.Receive(buffer, nLength, UdiDefinitions.MessageHeaderLength - nLength, SocketFlags.None);
          }

          // 接続切断.
          if (len <= 0)
          {
            logger.Info("UDIRawServerMessage.Receive() : connection closed by server.");
            return null;
          }

          // 長さ計算.
          nLength = nLength + len;
          
          // まず、先頭 4 byte = 受信パケットのサイズを受信する.
          if (!isMessageSizeDecided && (nLength >= UdiDefinitions.MessageHeaderLength))
          {
            // パケットの大きさ読み直し.
            messageSize = BitConverter.ToInt32(buffer, 0);
            // The smallest accepted message has no data: 32 bytes up to the start of data plus job
            // ID, error code and checksum, giving 44; sizes above the receive buffer are rejected
            // too.
            if ((messageSize < 32 + (4 * 3)) || (messageSize > BufferSize))
            {
              logger.Warn(@"UDIRawServerMessage.Receive() : invalid message length " + messageSize);
              return null;
            }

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

        // パラメータ ID.
        int nParameterID = BitConverter.ToInt32(buffer, 4);

        // インデックス.
        int[] nIndex = new int[UdiDefinitions.NumberOfIndex];
        for (int i = 0; i < UdiDefinitions.NumberOfIndex; i++)
        {
          nIndex[i] = BitConverter.ToInt32(buffer, 8 + (4 * i));
        }

        // データ.
        // データがあるかどうかは「メッセージ長」から「メッセージ長」「ジョブID」「エラーコード」「チェックサム」のバッファサイズを引いて判断する.
        byte[] data = null;
        // Data size is what remains after the 32 leading bytes and the three trailing 4-byte
        // fields; for a 52-byte message it is 8, putting the job ID at 40, the error code at 44
        // and the checksum at 48.
        int dataSize = messageSize - 32 - (4 * 3);
        if (dataSize > 0)
        {
          data = new byte[dataSize];
          Array.Copy(buffer, 32, data, 0, dataSize);
        }

        // ジョブ ID.
        int nJobID = BitConverter.ToInt32(buffer, 32 + dataSize);

        // エラー.
        int nError = BitConverter.ToInt32(buffer, 32 + dataSize + 4);

        // チェックサム.
        int nCheckSum = BitConverter.ToInt32(buffer, 32 + dataSize + (4 * 2));
        int checksum = 0;
        // The sum covers every byte except the last four, including the length prefix, the same
        // range CreateSendBuffer adds up.
        for (int i = 0; i < (messageSize - 4); i++)
        {
          checksum += (sbyte)buffer[i];
        }

        // A mismatch discards the whole message and returns null instead of delivering its fields.
        if (checksum != nCheckSum)
        {
          logger.Warn(@"UDIRawServerMessage.Receive() : checksum mismatched");
          return null;
        }

        // 出力する.
        message = new UdiRawServerMessage(nParameterID, nIndex, data, nJobID, nError);
      }
      catch (SocketException socketEx)
      {
        // Socket errors end the receive with null; an interrupted call is logged as a closed
        // connection and any other error as a warning.
        switch (socketEx.SocketErrorCode)
        {
          case SocketError.Interrupted:
            // 接続切断.
            logger.Info(@"UDIRawServerMessage.Receive() : connection closed by client");
            break;
          default:
            logger.Warn(@"UDIRawServerMessage.Receive() : SocketException", socketEx);
            break;
        }

        return null;
      }
      catch (Exception ex)
      {
        logger.Warn(@"UDIRawServerMessage.Receive() : exception", ex);
        return null;
      }

      return message;
    }
  }
}
