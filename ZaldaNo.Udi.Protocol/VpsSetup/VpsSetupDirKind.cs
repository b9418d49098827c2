/*
 * Enumerates UDI folder kinds. Unknown is 0, the VPS head folders run from 1 to 8 and the NC
 * program folders from 9 to 16; the parsers choose a kind from the folder names in a path.
 */
namespace ZaldaNo.Udi.Protocol.VpsSetup
{
    /// <summary>
    /// バルクセットアッププロトコルで書き込む、UDI側のディレクトリを表します。
    /// </summary>
    public enum VpsSetupDirKind
    {
        /// <summary>不明。</summary>
        Unknown = 0,
        VpsHead1 = 1,
        VpsHead2 = 2,
        VpsHead3 = 3,
        VpsHead4 = 4,
        VpsHead5 = 5,
        VpsHeadL = 6,
        VpsHeadL2 = 7,
        VpsHeadMulti = 8,

        ProgramHead1 = 9,
        ProgramHead2 = 10,
        ProgramHead3 = 11,
        ProgramHead4 = 12,
        ProgramHead5 = 13,
        ProgramHeadL = 14,
        ProgramHeadL2 = 15,
        ProgramM198 = 16,
    }
}
