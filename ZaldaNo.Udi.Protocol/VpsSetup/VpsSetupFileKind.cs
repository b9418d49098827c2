/*
 * Enumerates UDI file kinds in four groups: whole VPS files (1 to 8), plain NC programs (9 to 16),
 * programs addressed inside a VPS file (17 to 28) and head-auto programs (29). Unknown is 0.
 */
namespace ZaldaNo.Udi.Protocol.VpsSetup
{
    /// <summary>
    /// バルクセットアッププロトコルで書き込む、UDI側のファイル種別を表します。
    /// </summary>
    public enum VpsSetupFileKind
    {
        /// <summary>
        /// Merged specifiers and those from the public constructor keep this kind, and IsValid
        /// rejects it in both read and write mode.
        /// </summary>
        Unknown = 0,

        // VPSファイル
        VpsFileHead1 = 1,
        VpsFileHead2 = 2,
        VpsFileHead3 = 3,
        VpsFileHead4 = 4,
        VpsFileHead5 = 5,
        VpsFileHeadL = 6,
        VpsFileHeadL2 = 7,
        VpsFileHeadMulti = 8,

        // 通常プログラム
        ProgramHead1 = 9,
        ProgramHead2 = 10,
        ProgramHead3 = 11,
        ProgramHead4 = 12,
        ProgramHead5 = 13,
        ProgramHeadL = 14,
        ProgramHeadL2 = 15,
        ProgramM198 = 16,

        // VPSファイルでプログラムをアクセスする方式のプログラム
        ProgramHead1InVpsFileHead1 = 17,
        ProgramHead2InVpsFileHead2 = 18,
        ProgramHead3InVpsFileHead3 = 19,
        ProgramHead4InVpsFileHead4 = 20,
        ProgramHead5InVpsFileHead5 = 21,
        ProgramHeadLInVpsFileHeadL = 22,
        ProgramHeadL2InVpsFileHeadL2 = 23,
        /// <summary>
        /// The HeadMulti variants are paired with a per-head folder kind such as VpsHead1, not with
        /// VpsHeadMulti.
        /// </summary>
        ProgramHead1InVpsFileHeadMulti = 24,
        ProgramHead2InVpsFileHeadMulti = 25,
        ProgramHead3InVpsFileHeadMulti = 26,
        ProgramHead4InVpsFileHeadMulti = 27,
        ProgramHead5InVpsFileHeadMulti = 28,

        // プログラムのヘッドで自動仕分けするプログラム
        ProgramHeadAuto = 29,
    }
}
