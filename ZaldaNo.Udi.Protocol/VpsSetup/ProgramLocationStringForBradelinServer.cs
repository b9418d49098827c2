namespace ZaldaNo.Udi.Protocol.VpsSetup
{
    /// <summary>
    /// サーバー向けのプログラム格納場所を表す文字列。
    /// </summary>
    public static class ProgramLocationStringForBradelinServer
    {
        /// <summary> ヘッド１ </summary>
        public static readonly string Head1 = "Head1";
        /// <summary> ヘッド２ </summary>
        public static readonly string Head2 = "Head2";
        /// <summary> ヘッド３ </summary>
        public static readonly string Head3 = "Head3";
        /// <summary> ヘッド４ </summary>
        public static readonly string Head4 = "Head4";
        /// <summary> ヘッド５ </summary>
        public static readonly string Head5 = "Head5";
        /// <summary> ヘッドローダ </summary>
        public static readonly string HeadLoader = "Loader";
        /// <summary> ヘッドローダ２ </summary>
        public static readonly string HeadLoader2 = "Loader2";
        /// <summary> マルチヘッド </summary>
        public static readonly string HeadMulti = "MultiHead";
        /// <summary> M198 </summary>
        public static readonly string M198 = "M198";
        /// <summary> 不明 </summary>
        public static readonly string Unknown = "?";

    }
}
