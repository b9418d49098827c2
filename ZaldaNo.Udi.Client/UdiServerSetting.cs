/*
 * Reads a UDI server address and port from an XML file. The values come from the IPAddress and
 * PortNumber attributes of the /Setting/UdiServer element. ReadFromFile returns null for a missing
 * element, an unparsable address or port, or a port of 1024 or below. The private constructor
 * enforces the 0 to 65535 range.
 */
using System;
using System.Net;
using System.Xml;
using System.Xml.XPath;

namespace ZaldaNo.Udi.Client
{
    /// <summary>UDIサーバーの設定</summary>
    internal class UdiServerSetting
    {
        /// <summary>UDIサーバーのIPアドレス</summary>
        public IPAddress Address
        {
            get;
            private set;
        }

        /// <summary>UDIサーバーのポート番号</summary>
        public int PortNumber
        {
            get;
            private set;
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="ipAddress">UDIサーバーのIPアドレス</param>
        /// <param name="portNumber">UDIサーバーのポート番号</param>
        private UdiServerSetting(IPAddress ipAddress, int portNumber)
        {
            // 引数チェック
            if (ipAddress == null)
            {
                throw new ArgumentNullException("ipAddress", "ipAddress != null");
            }

            // A file port above 65535 passes the parsing checks in ReadFromFile and throws here
            // instead of returning null; for example, "70000" throws ArgumentOutOfRangeException.
            if ((portNumber < 0) || (65535 < portNumber))
            {
                throw new ArgumentOutOfRangeException("portNumber", "portNumber >= 0 && portNumber <= 65535");
            }

            // 変数初期化
            Address = ipAddress;
            PortNumber = portNumber;
        }

        /// <summary>ファイルから読み出す</summary>
        /// <param name="udiServerSettingFilePath">UDIサーバーの設定のファイルパス</param>
        /// <returns>
        ///   <c>UdiServerSetting</c>のインスタンス (読み込みに失敗した場合は<c>null</c>)
        /// </returns>
        public static UdiServerSetting ReadFromFile(string udiServerSettingFilePath)
        {
            // 引数チェック
            if (string.IsNullOrEmpty(udiServerSettingFilePath))
            {
                throw new ArgumentException("!string.IsNullOrEmpty(udiServerSettingFilePath)", "udiServerSettingFilePath");
            }

            // ドキュメントを開く
            //// XPathドキュメントを読み込み
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // With DTDs prohibited and no resolver, a document containing a DTD fails to load, and
            // no external resource is fetched while reading.
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;

            XPathDocument doc;
            // A missing or malformed file throws from XmlReader.Create or from XPathDocument
            // loading rather than returning null.
            using (XmlReader reader = XmlReader.Create(udiServerSettingFilePath, readerSettings))
            {
                doc = new XPathDocument(reader);
            }

            //// XPathナビゲータを生成
            XPathNavigator userDefinedNode = doc.CreateNavigator().SelectSingleNode("/Setting/UdiServer");

            // ナビゲータの指定したノードから値を取得
            if (userDefinedNode == null)
            {
                return null;
            }

            // XPathNavigator.GetAttribute returns an empty string for an absent attribute, and the
            // TryParse checks below then turn that into null.
            string ipAddressValue = userDefinedNode.GetAttribute("IPAddress", string.Empty);
            string portNumberValue = userDefinedNode.GetAttribute("PortNumber", string.Empty);

            // インスタンス生成
            IPAddress ipAddress;
            if (!IPAddress.TryParse(ipAddressValue, out ipAddress))
            {
                return null;
            }

            int portNumber;

            // [invalid]ポート変換エラー
            if (!int.TryParse(portNumberValue, out portNumber))
            {
                return null;
            }

            // [valid]ポート変換エラー
            if (portNumber <= 1024)
            {
                return null;
            }

            // コンストラクタ
            return new UdiServerSetting(ipAddress, portNumber);
        }
    }
}
