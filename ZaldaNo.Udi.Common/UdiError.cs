using System.CodeDom.Compiler;

namespace ZaldaNo.Udi
{
    /// <summary>
    /// 通信エラーを定義するクラス
    /// </summary>
    [GeneratedCode("Microsoft.VisualStudio.TextTemplating", "11.0.0.0")]
    public enum UdiError : int
    {
        /// <summary> 処理が成功しました  </summary>
        SUCCESS = 0,

        // UDIの処理エラー
		/// <summary>予期せぬエラー</summary>
		GENERIC_ERRORS_BASE = -2000,
		/// <summary>メモリ不足です</summary>
		OUT_OF_MEMORY = GENERIC_ERRORS_BASE + 1,
		/// <summary>Windows NTのリソースに空きがありません</summary>
		OUT_OF_SYS_RESOURCES = GENERIC_ERRORS_BASE + 2,

		/// <summary>ファイルの処理エラー</summary>
		FILE_BASE = -3000,
		/// <summary>ファイルを開く事ができません</summary>
		CANNOT_OPEN_FILE = FILE_BASE + 1,
		/// <summary>ファイルが破損しています</summary>
		FILE_IS_CORRUPTED = FILE_BASE + 2,
		/// <summary>ディレクトリを開く事ができません</summary>
		CANNOT_OPEN_DIRECTORY = FILE_BASE + 3,
		/// <summary>ファイルの削除に失敗しました</summary>
		CANT_DELETE_FILE = FILE_BASE + 4,
		/// <summary>ディレクトリの削除に失敗しました</summary>
		CANT_DELETE_DIRECTORY = FILE_BASE + 5,
		/// <summary>すでにディレクトリが存在します</summary>
		DIRECTORY_EXISTS = FILE_BASE + 6,
		/// <summary>すでにファイルが存在します</summary>
		FILE_EXISTS = FILE_BASE + 7,
		/// <summary>新ファイル名または新ディレクトリ名が無効です</summary>
		DESTINATION_NOT_FOUND = FILE_BASE + 8,
		/// <summary>ファイル名またはディレクトリ名が無効です</summary>
		SOURCE_NOT_FOUND = FILE_BASE + 9,

		/// <summary>Xmlの処理エラー</summary>
		XML_BASE = -6000,
		/// <summary>ノード上に見付かりません</summary>
		NODE_NOT_FOUND = XML_BASE + 1,
		/// <summary>タグ名が見付かりません</summary>
		TAG_NOT_FOUND = XML_BASE + 2,
		/// <summary>属性名が見付かりません</summary>
		ATTRIB_NOT_FOUND = XML_BASE + 3,

		/// <summary>Udiの処理エラー</summary>
		UDI_BASE = -8000,
		/// <summary>ジョブの翻訳に失敗しました</summary>
		TRANSLATION_FAILED = UDI_BASE + 1,
		/// <summary>PLCが旧バージョンです</summary>
		OLD_PLC_VERSION = UDI_BASE + 2,
		/// <summary>PLCが新バージョンです</summary>
		NEW_PLC_VERSION = UDI_BASE + 3,
		/// <summary>サーバが旧バージョンです</summary>
		OLD_SERVER_VERSION = UDI_BASE + 4,
		/// <summary>クライアントが旧バージョンです</summary>
		OLD_CLIENT_VERSION = UDI_BASE + 5,
		/// <summary>ヌルポインタ</summary>
		NULL_POINTER = UDI_BASE + 6,
		/// <summary>受信エラー</summary>
		RECV_FAULT = UDI_BASE + 7,

		/// <summary>クライアント操作エラー</summary>
		CLIENT_BASE = -9000,
		/// <summary>WinSockの初期化に失敗しました</summary>
		WINSOCK_START_FAIL = CLIENT_BASE + 1,
		/// <summary>サーバのアドレスが間違っています</summary>
		INVALID_SERVER_ADDRESS = CLIENT_BASE + 2,
		/// <summary>クライアントのアドレスが間違っています</summary>
		INVALID_CLIENT_ADDRESS = CLIENT_BASE + 3,
		/// <summary>接続できませんでした</summary>
		CONNECTION_REFUSED = CLIENT_BASE + 4,
		/// <summary>PLCのバージョンを取得できませんでした</summary>
		CANT_GET_VERSION = CLIENT_BASE + 5,
		/// <summary>PLCのモデルを取得できませんでした</summary>
		CANT_GET_MODEL = CLIENT_BASE + 6,
		/// <summary>PLCとのホットリンク数の上限に達しています</summary>
		MAX_HOTLINKS = CLIENT_BASE + 7,
		/// <summary>処理時間の上限に達しました</summary>
		TIME_LIMIT = CLIENT_BASE + 8,
		/// <summary>PLCのデータブロックを取得できませんでした</summary>
		CANT_GET_DATABLOCK = CLIENT_BASE + 9,
		/// <summary>ホットリンクがすでに存在しています</summary>
		HOTLINK_EXISTS = CLIENT_BASE + 10,
		/// <summary>ホットリンクが存在していません</summary>
		HOTLINK_DOESNT_EXIST = CLIENT_BASE + 11,

		/// <summary>サーバ操作エラー</summary>
		SERVER_BASE = -10000,
		/// <summary>ホットリンクが見付かりません</summary>
		NO_HOTLINK = SERVER_BASE + 1,
		/// <summary>ホットリンクの解除に失敗しました</summary>
		UNREG_HOTLINK_FAILED = SERVER_BASE + 2,
		/// <summary>プログラムの選択に失敗しました</summary>
		SELECT_PROG_FAILED = SERVER_BASE + 3,
    }
}
