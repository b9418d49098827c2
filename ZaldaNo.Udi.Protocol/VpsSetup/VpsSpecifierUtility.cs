/*
 * Translates VPS folder names from bulk-setup paths into UDI folder and file kinds through two
 * static tables keyed by the same nine names. The overloads that take a caller-supplied kind add
 * one rule on top of the tables: the name "Main" stands for whatever side the caller passes in.
 * Lookups are exact and case-sensitive, because the dictionaries use the default string comparer.
 */
using System.Collections.Generic;

namespace ZaldaNo.Udi.Protocol.VpsSetup
{
    internal static class VpsSpecifierUtility
    {
        /// <summary>
        /// These folder names appear as the second path segment. The loader folders are "HeadL" and
        /// "HeadL2" here, whereas the Program side uses "L" and "L2".
        /// </summary>
        public const string VpsDirHead1 = "Head1";
        public const string VpsDirHead2 = "Head2";
        public const string VpsDirHead3 = "Head3";
        public const string VpsDirHead4 = "Head4";
        public const string VpsDirHead5 = "Head5";
        public const string VpsDirHeadL = "HeadL";
        public const string VpsDirHeadL2 = "HeadL2";
        public const string VpsDirHeadMulti = "HeadMulti";
        public const string VpsDirMain = "Main";
        public const string VpsDirM198 = "M198";
        public const string ProgramFileM198 = "M198";

        /// <summary>
        /// VPS フォルダ名に対して、そのフォルダに対応する
        /// UDI の VPS の側を算出して返します。
        /// 値を変換できない場合は false。
        /// </summary>
        /// <param name="path">VPS フォルダ名。</param>
        /// <param name="matchedDirKind">変換に成功した場合の戻り値</param>
        /// <param name="firstDirKind">Main を引数で渡してきた場合の返却値</param>
        /// <returns>変換に成功した場合は true</returns>
        public static bool TryGetVpsSetupDirKind(string path, VpsSetupDirKind firstDirKind, out VpsSetupDirKind matchedDirKind)
        {
            // "Main" is checked before the table because it has no entry there. For example,
            // ("Main", VpsHead3) gives VpsHead3 and true, and so does a passed Unknown.
            if (path == VpsDirMain)
            {
                matchedDirKind = firstDirKind;
                return true;
            }

            return TryGetVpsSetupDirKind(path, out matchedDirKind);
        }

        /// <summary>
        /// VPS フォルダ名に対して、そのフォルダに対応する
        /// UDI の VPS の側を算出して返します。
        /// 値は変換できない場合は false。
        /// </summary>
        /// <param name="path">VPS フォルダ名。</param>
        /// <param name="matchedDirKind">変換に成功した場合の戻り値</param>
        /// <returns>変換に成功した場合は true。</returns>
        public static bool TryGetVpsSetupDirKind(string path, out VpsSetupDirKind matchedDirKind)
        {
            // A null path makes TryGetValue throw ArgumentNullException rather than return false.
            // An unknown name leaves matchedDirKind at Unknown and returns false.
            if (s_vpsDirectoryNameToDirKind.TryGetValue(path, out matchedDirKind))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// VPS フォルダ名に対して、そのフォルダに格納された
        /// UDI の VPSファイルの側を算出して返します。
        /// 値を変換できない場合は false。Mainフォルダの場合は、
        /// firstFileKind を返します。
        /// </summary>
        /// <param name="path">VPS フォルダ名。</param>
        /// <param name="matchedFileKind">変換に成功した場合の戻り値</param>
        /// <param name="firstFileKind">Main を引数で渡してきた場合の返却値</param>
        /// <returns>変換に成功した場合は true</returns>
        public static bool TryGetVpsSetupFileKind(
            string path, VpsSetupFileKind firstFileKind, out VpsSetupFileKind matchedFileKind)
        {
            // The same "Main" rule applies as for folders, so a VPS file under Main gets the
            // caller's file kind; for example, ("Main", VpsFileHead2) gives VpsFileHead2.
            if (path == VpsDirMain)
            {
                matchedFileKind = firstFileKind;
                return true;
            }

            if (s_vpsDirectoryNameToFileKind.TryGetValue(path, out matchedFileKind))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Maps each folder name to its folder kind. "M198" maps to the Program-side ProgramM198
        /// rather than to a VPS head kind, and "Main" has no entry.
        /// </summary>
        private static Dictionary<string, VpsSetupDirKind> s_vpsDirectoryNameToDirKind =
            new Dictionary<string, VpsSetupDirKind>()
            {
                { VpsDirHead1, VpsSetupDirKind.VpsHead1 },
                { VpsDirHead2, VpsSetupDirKind.VpsHead2 },
                { VpsDirHead3, VpsSetupDirKind.VpsHead3 },
                { VpsDirHead4, VpsSetupDirKind.VpsHead4 },
                { VpsDirHead5, VpsSetupDirKind.VpsHead5 },
                { VpsDirHeadL, VpsSetupDirKind.VpsHeadL },
                { VpsDirHeadL2, VpsSetupDirKind.VpsHeadL2 },
                { VpsDirHeadMulti, VpsSetupDirKind.VpsHeadMulti },
                { VpsDirM198, VpsSetupDirKind.ProgramM198 },
            };

        /// <summary>
        /// Maps each folder name to the kind of VPS file stored in that folder, using the same keys
        /// as the folder table. "M198" again maps to ProgramM198.
        /// </summary>
        private static Dictionary<string, VpsSetupFileKind> s_vpsDirectoryNameToFileKind =
            new Dictionary<string, VpsSetupFileKind>()
            {
                { VpsDirHead1, VpsSetupFileKind.VpsFileHead1 },
                { VpsDirHead2, VpsSetupFileKind.VpsFileHead2 },
                { VpsDirHead3, VpsSetupFileKind.VpsFileHead3 },
                { VpsDirHead4, VpsSetupFileKind.VpsFileHead4 },
                { VpsDirHead5, VpsSetupFileKind.VpsFileHead5 },
                { VpsDirHeadL, VpsSetupFileKind.VpsFileHeadL },
                { VpsDirHeadL2, VpsSetupFileKind.VpsFileHeadL2 },
                { VpsDirHeadMulti, VpsSetupFileKind.VpsFileHeadMulti },
                { VpsDirM198, VpsSetupFileKind.ProgramM198 },
            };
    }
}
