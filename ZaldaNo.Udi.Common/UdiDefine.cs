using System;
using System.Collections.Generic;

namespace ZaldaNo.Udi
{
    /// <summary>
    /// 通信で用いる定数を定義するクラス
    /// </summary>
    public static class UdiDefinitions
    {
        /// <summary>
        /// デフォルトのUDIポート番号（1391）
        /// </summary>
        public const int DefaultUdiPortNumber = 1391;

        /// <summary>
        /// UDIメッセージヘッダのバイト数（4バイト）
        /// </summary>
        public const int MessageHeaderLength = 4;

        /// <summary>
        /// 通信で受信できるメッセージのバイト数の最大値。
        /// 今まではずっと3000バイトだったが、MachineOptionInfoが使われるような
        /// ってからMachineOptionInfo.GetAllMachineOptionInfoOneMessage()で、
        /// 9トラックのMOPT.NT161Mの場合、10000バイト近くになることが判明（2022/11/01）
        /// 
        /// MUDのスキンの場合に送られてくる13000バイトを超えるメッセージがあることが
        /// 判明（2023/10/20）したため、受信バッファを 13000 バイトから 33000 バイトに
        /// 変更した。（WinMFCでも同様の対応，2023/10/30）
        /// </summary>
        public const int MaxReceiveLength = 33000;

        /// <summary>
        /// インデックスの個数（6）
        /// </summary>
        public const int NumberOfIndex = 6;
    }

    /// <summary>
    /// KeyMode定数を定義するクラス
    /// </summary>
    /// <remarks>
    /// List.08138(21.07.2014)より
    /// </remarks>
    public enum SmartKeyMode : int
    {
        /// <summary>スマートキーが挿入されていません</summary>
        NO_SMARTKEY = 0,

        /// <summary>標準機能を利用できます</summary>
        KEY_MODE1 = 1,

        /// <summary>外部接続用ソフトウェアを利用できます</summary>
        KEY_MODE2 = 2,

        /// <summary>WinNC-MAPPS II 用メトリック側アプリケーションを利用できます</summary>
        KEY_MODE3 = 3,

        /// <summary>WinNC-MAPPS II 用インチ側アプリケーションを利用できます</summary>
        KEY_MODE4 = 4,

        /// <summary>計測マスタフォーマットのユーザーハードキーが合わさっています</summary>
        KEY_MODE_MASTER = 12,

        /// <summary>計測サービスフォーマットのユーザーハードキーが合わさっています</summary>
        KEY_MODE_SERVICE = 13
    }

    /// <summary>
    /// アクセスレベル定数を定義するクラス
    /// </summary>
    /// <remarks>
    /// List.08138(21.07.2014)より
    /// </remarks>
    public enum AccessLevel : int
    {
        /// <summary>0</summary>
        NO_SMARTKEY = 1,

        /// <summary>1</summary>
        STANDARD2,

        /// <summary>2</summary>
        STANDARD3,

        /// <summary>3</summary>
        STANDARD4,

        /// <summary>4</summary>
        MASTER,

        /// <summary>5</summary>
        SERVICE
    }

    /// <summary>
    /// オペレーションモード
    /// </summary>
    public enum OperationMode : int
    {
        /// <summary>
        /// As the zero value, NO_MODE is what an unassigned OperationMode field holds.
        /// </summary>
        NO_MODE = 0,

        /// <summary>
        /// Any int casts to OperationMode without error. Where raw numbers arrive, use
        /// Enum.IsDefined to reject values outside 0 to 5.
        /// </summary>
        OM1 = 1,

        OM2 = 2,

        OM3 = 3,

        OM4 = 4,

        /// <summary>FACEモード</summary>
        OM5 = 5
    }

    /// <summary>
    /// NCチャネル状態を定義するクラス
    /// </summary>
    public enum ChannelState : int
    {
        /// <summary> リセット状態 </summary>
        RESET = 0,

        /// <summary> アクティブ状態 </summary>
        ACTIVE = 1,

        /// <summary> 中断状態 </summary>
        INTERRUPTED = 2
    }

    /// <summary>
    /// プログラム実行状態を定義するクラス
    /// </summary>
    public enum ProgramState : int
    {
        /// <summary>  中断  </summary>
        INTERUPTED = 1,
        /// <summary>  停止  </summary>
        STOPPED = 2,
        /// <summary> 実行中  </summary>
        RUNNING = 3,
        /// <summary>  待機中  </summary>
        WAITING = 4,
        /// <summary>  アボート  </summary>
        ABORTED = 5
    }

    /// <summary>
    /// プログラムストレージを表す定数
    /// </summary>
    public enum ProgramStorage : int
    {
        /// <summary>
        /// As the zero value, Unknown is what an unassigned ProgramStorage field holds.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Values are explicit and contiguous from 0 to 3. Renumbering them changes every stored or
        /// compared integer.
        /// </summary>
        Memory = 1,

        Mdi = 2,

        Dnc = 3
    }

    /// <summary>
    /// インデックスの番号を定義するクラス
    /// </summary>
    public enum IndexNumber : int
    {
        /// <summary> インデックス0 </summary>
        Index0 = 0,
        /// <summary> インデックス1 </summary>
        Index1 = 1,
        /// <summary> インデックス2 </summary>
        Index2 = 2,
        /// <summary> インデックス3 </summary>
        Index3 = 3,
        /// <summary> インデックス4 </summary>
        Index4 = 4,
        /// <summary> インデックス5 </summary>
        Index5 = 5
    }

    /// <summary>
    /// プログラム実行状態の定義
    /// </summary>
    public enum NCOperationMode : int
    {
        /// <summary> JOGモード</summary>
        JOG,
        /// <summary> MDAモード</summary>
        MDA,
        /// <summary> AUTOモード</summary>
        AUTO
    }

    /// <summary>
    /// MAPPS言語設定
    /// </summary>
    public enum MappsLanguage : int
    {
        /// <summary>
        /// “English”
        /// </summary>
        English = 0,
        /// <summary>
        /// “日本語”
        /// </summary>
        Japanese = 1,
        /// <summary>
        /// “Deutsch”
        /// </summary>
        German = 2,
        /// <summary>
        /// “francais” *
        /// </summary>
        French = 3,
        /// <summary>
        /// “itariano”
        /// </summary>
        Italian = 4,
        /// <summary>
        /// “Español”
        /// </summary>
        Spanish = 5,
        /// <summary>
        /// “Nederlands”
        /// </summary>
        Dutch = 6,
        /// <summary>
        /// “繁體中文” *
        /// </summary>
        TraditionalChinese = 7,
        /// <summary>
        /// “Svenska”
        /// </summary>
        Swedish = 8,
        /// <summary>
        /// “Português”
        /// </summary>
        Portuguese = 9,
        /// <summary>
        /// “Norsk”
        /// </summary>
        Norwegian = 11,
        /// <summary>
        /// “Suomi”
        /// </summary>
        Finnish = 12,
        /// <summary>
        /// “Čestina” *
        /// </summary>
        Czech = 13,
        /// <summary>
        /// “Slovenia” *
        /// </summary>
        Slovene = 14,
        /// <summary>
        /// “简体中文” *
        /// </summary>
        SimplifiedChinese = 15,
        /// <summary>
        /// “Magyar” *
        /// </summary>
        Hungarian = 16,
        /// <summary>
        /// “한국어” *
        /// </summary>
        Korean = 17,
        /// <summary>
        /// “Türkce” *
        /// </summary>
        Turkish = 18,
        /// <summary>
        /// “Polski” *
        /// </summary>
        Polish = 19,
        /// <summary>
        /// “Жусский”  *
        /// </summary>
        Russian = 20,
        /// <summary>
        /// “ไทย” *
        /// </summary>
        Thai = 21,
        /// <summary>
        /// “Bahsa Melayu”  *
        /// </summary>
        Malay = 22,
        /// <summary>
        /// “Bahasa Indonesia”  *
        /// </summary>
        Indonesian = 23
    }
}
