/*
 * Parses the MergedProgram form of a bulk-setup path, where the file part is a ':'-separated list
 * of source VPS names. The result is a file specifier that holds the folder kind and that list. It
 * can be built only through Convert, because the constructor is private.
 * UdiVpsPathSpecifier.ConvertFilePath calls Convert with the second and third path segments.
 */
using System;
using System.Collections.Generic;

namespace ZaldaNo.Udi.Protocol.VpsSetup
{
    /// <summary>
    /// VPSが複数の場合のNCプログラムのパスを特定する。
    /// </summary>
    public class MergedNCProgramPathSpecifier : UdiVpsPathSpecifier
    {
        /// <summary>
        /// 複数統合VPS内での区切り文字
        /// </summary>
        private const char VpsNameDelimiter = ':';

        /// <summary>
        /// 結合元のVPS名のリストを取得します。
        /// </summary>
        public IList<string> MergedNCProgramSourceVpsList { get; private set; }
        
        /// <summary>
        /// FileType stays Unknown and FileName stays null, so the base IsValid returns false for
        /// these instances in both read and write mode.
        /// </summary>
        private MergedNCProgramPathSpecifier(VpsSetupDirKind dirType, IList<string> mergedNCProgramSourceVpsList)
            : base(dirType, false)
        {
            MergedNCProgramSourceVpsList = mergedNCProgramSourceVpsList;
        }

        /// <summary>
        /// VPS複数統合された文字列を解析する
        /// </summary>
        /// <param name="directoryNamePart">VPS のフォルダ名。</param>
        /// <param name="vpsNameListPart">区切り文字で連結された VPS 名の文字列。</param>
        public static MergedNCProgramPathSpecifier Convert(string directoryNamePart, string vpsNameListPart)
        {
            if (string.IsNullOrWhiteSpace(vpsNameListPart))
            {
                return null;
            }

            var splitted = vpsNameListPart.Split(VpsNameDelimiter);
            if (splitted == null || splitted.Length == 0)
            {
                return null;
            }

            var mergedProgramNameList = new List<string>();

            // Blank entries are dropped. For example, "A::B:" gives ["A", "B"], and "::" gives an
            // empty list, which is still returned if the folder name is known.
            foreach (var name in splitted)
            {
                if (!string.IsNullOrEmpty(name) && !string.IsNullOrWhiteSpace(name))
                {
                    mergedProgramNameList.Add(name);
                }
            }

            VpsSetupDirKind dir;
            // This lookup takes no firstDirKind, so the folder name "Main" has no table entry here
            // and yields null.
            if (VpsSpecifierUtility.TryGetVpsSetupDirKind(directoryNamePart, out dir))
            {
                return new MergedNCProgramPathSpecifier(dir, mergedProgramNameList);
            }
            else
            {
                return null;
            }
        }
    }
}
