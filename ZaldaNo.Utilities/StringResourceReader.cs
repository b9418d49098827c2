/*
 * Loads every entry of a .resx file into an in-memory dictionary at construction, then serves
 * values and comments by resource ID. The constructor opens the file, reads its entries and closes
 * it again; later lookups touch only the dictionary. Open and parse failures surface as
 * IOException or ArgumentException. Unless the caller asks for exceptions, these are swallowed,
 * leaving the reader with whatever entries were read before the failure, possibly none, so lookups
 * for missing IDs return null.
 */
using System;
using System.ComponentModel.Design;
using System.IO;
using System.Resources;
using System.Collections.Generic;

namespace ZaldaNo.Utilities
{
    /// <summary>
    /// stringタイプのresourceIdによる文字列へのアクセスを提供するクラスです。
    /// </summary>
    public class StringResourceReader
    {
        /// <summary>
        /// resource定義を格納するためのDictionaryオブジェクトです。
        /// </summary>
        private Dictionary<string, ResXDataNode> m_dictionary
            = new Dictionary<string, ResXDataNode>();

        /// <summary>
        /// StringResourceReaderクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="inFilePath">resxファイルパス。</param>
        /// <param name="inUseComment">コメントを使用するかどうか。通常はfalse。</param>
        /// <param name="throwException">例外をスローするかどうか。通常はfalse。</param>
        public StringResourceReader(
            string inFilePath,
            bool inUseComment = false,
            bool throwException = false)
        {
            // All loading happens here; no later call reloads the file.
            this.Initialize(inFilePath, inUseComment, throwException);
        }

        /// <summary>
        /// string[resourceId]で定義値を渡します。
        /// </summary>
        /// <param name="inResourceId">resource ID</param>
        /// <returns>
        /// resource IDに対応する定義値、
        /// resource IDの定義が存在しない時はnull。
        /// </returns>
        public string this[string inResourceId]
        {
            get
            {
                // A missing ID returns null rather than throwing; a null ID throws
                // ArgumentNullException from the dictionary.
                if (!m_dictionary.ContainsKey(inResourceId))
                {
                    return null;
                }

                // The cast selects the GetValue overload taking a type resolution service. A
                // resource whose value is not a string also returns null here.
                return m_dictionary[inResourceId].GetValue((ITypeResolutionService)null) as string;
            }
        }

        /// <summary>
        /// file path.
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// resource IDに対応するコメントを返します。
        /// </summary>
        /// <param name="inResourceId">
        /// resource ID
        /// </param>
        /// <returns>
        /// resource IDに対応するコメントがある文字列、
        /// コメントがない時は空文字列。
        /// resource IDに対応する定義が存在しない時はnull
        /// </returns>
        public string GetComment(string inResourceId)
        {
            if (!m_dictionary.ContainsKey(inResourceId))
            {
                return null;
            }

            // Only nodes read with inUseComment true carry comments from the file; nodes built
            // from plain values in CreateDictionary do not.
            return m_dictionary[inResourceId].Comment;
        }

        /// <summary>
        /// クラスインスタンスを初期化します。
        /// </summary>
        /// <param name="inFilePath">resxファイルパス。</param>
        /// <param name="inUseComment">コメントを使用するかどうか。通常はfalse。</param>
        /// <param name="throwException">例外をスローするかどうか。通常はfalse。</param>
        private void Initialize(
            string inFilePath,
            bool inUseComment = false,
            bool throwException = false)
        {
            try
            {
                // The stream is disposed once the dictionary is built, and also when parsing
                // throws.
                using (var stream = this.CreateResXStream(inFilePath))
                {

                    this.CreateDictionary(stream, inUseComment);
                }
            }
            catch (IOException)
            {
                // With throwException false the failure is dropped; entries added before it remain
                // and FilePath stays set.
                if (throwException)
                {
                    throw;
                }
            }
            catch (ArgumentException)
            {
                // Parse errors arrive here because CreateDictionary converts every other exception
                // type to ArgumentException.
                if (throwException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// resx定義を格納したDictionaryインスタンスを作成します。
        /// </summary>
        /// <param name="inResXStream">Stream instance</param>
        /// <param name="inUseComment">コメントを取得するかどうか。通常はfalse。</param>
        private void CreateDictionary(
                Stream inResXStream,
                bool inUseComment = false)
        {
            using (var resxResourceReader = new ResXResourceReader(inResXStream))
            {
                // With UseResXDataNodes true the enumerator yields ResXDataNode objects that keep
                // their comments; otherwise it yields the deserialized values.
                resxResourceReader.UseResXDataNodes = inUseComment;

                try
                {
                    var dictionaryEnumerator = resxResourceReader.GetEnumerator();

                    if (resxResourceReader.UseResXDataNodes)
                    {
                        while (dictionaryEnumerator.MoveNext())
                        {
                            // Indexed assignment, so a repeated key keeps the last entry instead
                            // of throwing.
                            m_dictionary[dictionaryEnumerator.Key as string] = dictionaryEnumerator.Value as ResXDataNode;
                        }
                    }
                    else
                    {
                        while (dictionaryEnumerator.MoveNext())
                        {
                            var key = dictionaryEnumerator.Key as string;
                            // The node is created from the value alone, so it carries no comment
                            // from the file.
                            m_dictionary[key] = new ResXDataNode(key, dictionaryEnumerator.Value);
                        }
                    }
                }
                catch (ArgumentException)
                {
                    // Rethrown unchanged so it is not wrapped a second time by the handler below.
                    throw;
                }
                catch (Exception ex)
                {
                    // Wrapping in ArgumentException lets Initialize apply its throwException rule
                    // to any parse failure.
                    throw new ArgumentException("catch unknow exception in parse resx.", ex);
                }
            }
        }

        /// <summary>
        /// resx ファイルからの FileStream を開きます。
        /// </summary>
        /// <param name="inFilePath">resxファイルパス。</param>
        /// <returns>
        /// resx ファイルからの FileStream オブジェクト。
        /// </returns>
        private FileStream CreateResXStream(string inFilePath)
        {
            try
            {
                // Set before the open attempt, so FilePath holds the path even when the file
                // cannot be opened.
                this.FilePath = inFilePath;
                return new FileStream(inFilePath, FileMode.Open, FileAccess.Read);
            }
            catch (Exception ex)
            {
                // Every open failure, such as a missing file, a bad or null path or denied access,
                // becomes an IOException with the original as its inner exception.
                throw new IOException("can't open the resx file[" + inFilePath + "]", ex);
            }
        }
    }
}
