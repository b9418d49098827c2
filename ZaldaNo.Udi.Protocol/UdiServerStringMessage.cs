/*
 * Builds the outgoing byte frame for a server reply that carries string data. The frame holds a
 * parameter id, exactly six integer indexes, the data strings joined by '|', one zero byte, a job
 * id and an error code. Both constructors check and copy their inputs into private lists.
 * CreateSendBuffer then writes the fields in that fixed order, puts a 4-byte total length in front
 * and appends a 4-byte checksum.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

namespace ZaldaNo.Udi.Protocol
{
    public class UdiServerStringMessage : IUdiMessage
    {
        private int m_parameterId;
        private int m_jobId;
        private int m_errorCode;
        /// <summary>
        /// Both constructors fill this once with exactly six entries, so the index block of the
        /// frame is always 24 bytes.
        /// </summary>
        private List<int> m_indexes = new List<int>();
        private List<string> m_data = new List<string>();

        public UdiServerStringMessage(int parameterId, IList<int> indexes, string data, int jobId, int errorCode)
        {
            if (indexes == null) 
            {
                throw new ArgumentNullException("indexes", "indexes != null");
            }

            if (indexes.Count != 6)
            {
                throw new ArgumentOutOfRangeException("indexes", "indexes.Count == UdiDefinitions.NumberOfIndex");   
            }
            
            m_parameterId = parameterId;
            m_indexes.AddRange(indexes);
            
            // A null or empty string adds no entry, so the frame then carries no data bytes before
            // the terminating zero.
            if(string.IsNullOrEmpty(data) == false)
            {
                m_data.Add(data);
            }

            m_jobId = jobId;
            m_errorCode = errorCode;
        }
        
        public UdiServerStringMessage(int parameterId, IList<int> indexes, IList<string> data, int jobId, int errorCode)
        {
            if (indexes == null)
            {
                throw new ArgumentNullException("indexes", "indexes != null");
            }

            if (indexes.Count != 6)
            {
                throw new ArgumentOutOfRangeException("indexes", "indexes.Count == UdiDefinitions.NumberOfIndex");
            }

            m_parameterId = parameterId;
            m_indexes.AddRange(indexes);

            // Null or empty elements are kept as entries: CreateSendBuffer writes no bytes for
            // them but still puts separators around them.
            if (data != null) 
            {
                m_data.AddRange(data);
            }

            m_jobId = jobId;
            m_errorCode = errorCode;
        }

        /// <summary>
        /// Example: with data ["AB","C"] the body is 4 (parameter) + 24 (indexes) + 4 ("AB|C") + 1
        /// (zero) + 4 (job) + 4 (error) = 41 bytes, and the header and checksum bring the frame to
        /// 49 bytes.
        /// </summary>
        public ReadOnlyCollection<byte> CreateSendBuffer()
        {
            List<byte> byteData = new List<byte>();
            // BitConverter writes the integers in the host's byte order, so every integer field,
            // the length and the checksum use that order.
            byteData.AddRange(BitConverter.GetBytes(m_parameterId));

            List<byte> indexBytes = new List<byte>();
            foreach (int index in m_indexes)
            {
                indexBytes.AddRange(BitConverter.GetBytes(index));
            }
            byteData.AddRange(indexBytes);

            List<byte> sumData = new List<byte>();
            var encode = Encoding.UTF8;
            int iDataCount = 0;
            foreach(var d in m_data)
            {
                // A '|' goes before every entry except the first, so ["AB",null] gives "AB|" and a
                // single entry gives no separator.
                if(iDataCount > 0)
                {
                    sumData.AddRange(encode.GetBytes("|"));
                }

                if(d != null)
                {
                    sumData.AddRange(encode.GetBytes(d));
                }
                iDataCount++;
            }
            byteData.AddRange(sumData);

            //接続先の都合で、NULLが必要
            byteData.Add(0);

            byteData.AddRange(BitConverter.GetBytes(m_jobId));
            byteData.AddRange(BitConverter.GetBytes(m_errorCode));
            int sum = 0;
            int size = 0;
            foreach (byte b in byteData)
            {
                // Each byte counts as signed, so bytes 0x80 to 0xFF lower the sum (0xFF adds -1).
                sum += (sbyte)b;
                size++;
            }
            //ヘッダー、チェックサムの分足しておく
            size += 4; //ヘッダー
            size += 4; //チェックサム

            //なんか特殊だけどこうしておく
            byte[] bufferSize = BitConverter.GetBytes(size);

            // The header is inserted only after the body sum is taken, so its bytes are added
            // next. The checksum therefore covers the header and body but not itself.
            byteData.InsertRange(0, bufferSize); //ヘッダー
            foreach (byte b in bufferSize)
            {
                sum += (sbyte)b;
            }

            byteData.AddRange(BitConverter.GetBytes(sum));
            return byteData.AsReadOnly();
        }
    }
}
