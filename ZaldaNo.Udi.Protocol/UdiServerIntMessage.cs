/*
 * Builds the wire form of a server-to-client UDI message from integer values, sending them as
 * doubles. The constructor copies indexes and values, and CreateSendBuffer lays out length,
 * parameter ID, indexes, data, job ID, error code and checksum exactly as UdiServerDoubleMessage
 * does, so a receiver reads both kinds the same way.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using ZaldaNo.Udi;

namespace ZaldaNo.Udi.Protocol
{
  /// <summary>
  /// UDI データ区切りクラス（方向：サーバ　-> クライアント）.
  /// </summary>
  public class UdiServerIntMessage : IUdiMessage
  {
    /// <summary>
    /// パラメータ ID.
    /// </summary>
    private int m_parameterId;

    /// <summary>
    /// ジョブ ID.
    /// </summary>
    private int m_jobId;

    /// <summary>
    /// エラーコード.
    /// </summary>
    private int m_errorCode;

    /// <summary>
    /// インデックス.
    /// </summary>
    private List<int> m_indexes = new List<int>();

    /// <summary>
    /// データ.
    /// </summary>
    private List<int> m_data = new List<int>();
    
    /// <summary>
    /// コンストラクタ（0 番目と 1 番目の [int] を返す場合）.
    /// </summary>
    /// <param name="parameterId">パラメータ ID.</param>
    /// <param name="indexes">インデックス.</param>
    /// <param name="data">データ（のリスト）.</param>
    /// <param name="jobId">ジョブ ID.</param>
    /// <param name="errorCode">エラーコード（0を正常終了とする）.</param>
    public UdiServerIntMessage(int parameterId, IList<int> indexes, IList<int> data, int jobId, int errorCode)
    {
      if (indexes == null)
      {
        throw new ArgumentNullException("indexes", @"indexes != null");
      }

      if (indexes.Count != UdiDefinitions.NumberOfIndex)
      {
        throw new ArgumentOutOfRangeException("indexes", @"indexes.Count == UdiDefinitions.NumberOfIndex");
      }

      m_parameterId = parameterId;

      // The lists are copied here, so the message does not change if the caller edits its lists
      // later.
      m_indexes.AddRange(indexes);

      if (data != null)
      {
        m_data.AddRange(data);
      }

      m_jobId = jobId;
      m_errorCode = errorCode;
    }

    /// <summary>
    /// 送信用データを作成する.
    /// </summary>
    /// <returns>送信用データ.</returns>
    public ReadOnlyCollection<byte> CreateSendBuffer()
    {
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
      List<byte> dataBuffer = new List<byte>();
      foreach (int num in m_data)
      {
        // Each int is widened to double and written as 8 bytes, not 4; the value 5 goes out as the
        // double 5.0, so the receiver must read 8-byte doubles, as
        // UdiRawServerMessage.GetDataAsDouble does.
        dataBuffer.AddRange(BitConverter.GetBytes((double)num));
      }

      sendBuffer.AddRange(dataBuffer);

      // ジョブ ID.
      sendBuffer.AddRange(BitConverter.GetBytes(m_jobId));

      // エラーコード.
      sendBuffer.AddRange(BitConverter.GetBytes(m_errorCode));

      // チェックサム.
      int checksum = 0;
      int messageLength = 0;
      foreach (byte data in sendBuffer)
      {
        checksum += (sbyte)data;
        messageLength++;
      }

      // 「メッセージ長」「チェックサム」の 2 つのバッファーサイズをメッセージ長に足す必要がある.
      messageLength += 4;
      // For example, a body of 40 bytes gives a length of 48, counting the length prefix and
      // checksum themselves.
      messageLength += 4;

      byte[] messageLengthBytes = BitConverter.GetBytes(messageLength);
      foreach (byte nData in messageLengthBytes)
      {
        // The length prefix is part of the checksum, matching how UdiRawServerMessage.Receive
        // recomputes it.
        checksum += (sbyte)nData;
      }

      sendBuffer.InsertRange(0, messageLengthBytes);
      sendBuffer.AddRange(BitConverter.GetBytes(checksum));

      return sendBuffer.AsReadOnly();
    }
  }
}
