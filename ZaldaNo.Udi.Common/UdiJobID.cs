using System.CodeDom.Compiler;

namespace ZaldaNo.Udi
{
    /// <summary>
    /// ジョブIDを定義するクラス
    /// </summary>
    /// <remarks>
    /// 9966253_A より引用
    /// </remarks>
    [GeneratedCode("Microsoft.VisualStudio.TextTemplating", "11.0.0.0")]
    public static class UdiJobID
    {
        /// <summary>ワークの原点を設定する</summary>
        public const int DATA_WRITE = 1000000;
        /// <summary>プログラムを選択する</summary>
        public const int SEL_PROG = 1000200;
        /// <summary>ファイルやフォルダを削除する ※未実装</summary>
        public const int DIR_DEL = 1000300;
        /// <summary>ディレクトリを作成する ※未実装</summary>
        public const int DIR_CREATE = 1000310;
        /// <summary>ファイルやフォルダの名を変更する</summary>
        public const int DIR_RENAME = 1000320;
        /// <summary>ファイルをコピーする</summary>
        public const int FILE_COPY = 1000330;
        /// <summary>ツールの登録</summary>
        public const int ADD_TOOL = 1000400;
        /// <summary>ツールの置換</summary>
        public const int REPLACE_TOOL = 1000410;
        /// <summary>ツールの削除 ※未実装</summary>
        public const int DEL_TOOL = 1000420;
        /// <summary>ツールの指定</summary>
        public const int SET_PLACE = 1000430;
        /// <summary>ツールの装着</summary>
        public const int LOAD_TOOL = 1000431;
        /// <summary>ツールの脱着</summary>
        public const int UNLOAD_TOOL = 1000432;
        /// <summary>ツールリストの作成</summary>
        public const int CREATE_T_LIST = 1000440;
        /// <summary>言語設定</summary>
        public const int SET_LANG = 1000510;
        /// <summary>サーバ生存確認 ※未実装</summary>
        public const int ALIVE_SIGNAL = 1000700;

        /// <summary>ホットツールアクト</summary>
        public const int HOT_TOOL_ACT = 1001000;
        /// <summary>ホットツールアクト1</summary>
        public const int HOT_TOOL_ACT1 = 1001001;
        /// <summary>ホットツールアクト2</summary>
        public const int HOT_TOOL_ACT2 = 1001002;
        /// <summary>ホットツールアクト3</summary>
        public const int HOT_TOOL_ACT3 = 1001003;
    }
}
