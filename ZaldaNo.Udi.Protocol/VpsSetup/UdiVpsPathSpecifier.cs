using System;

namespace ZaldaNo.Udi.Protocol.VpsSetup
{
    /// <summary>
    /// バルクセットアップで編集・作成するフォルダ・ファイルのパスを指定するクラスです。
    /// </summary>
    public class UdiVpsPathSpecifier
    {
        /// <summary>パスのprefixの文字列「VPS」。</summary>
        protected const string VpsPrefix = "VPS";

        /// <summary>
        /// prefix（"VPS" などの文字列）と、パス本体の区切り文字。
        /// </summary>
        protected const string UrlDelimiter = "://";

        /// <summary>
        /// 本文中の、パス（フォルダ・ファイル名）の区切り文字。
        /// </summary>
        protected const char PathDelimiter = '/';

        /// <summary>VPSパスのフォルダ指定用の接頭部。</summary>
        protected const string VpsPathPrefix = "VPS";

        /// <summary> NCプログラムパスのフォルダ指定用の接頭部。</summary>
        protected const string ProgramPathPrefix = "Program";

        /// <summary> 複数VPS結合プログラム指定用の接頭部。</summary>
        protected const string MergedProgramPathPrefix = "MergedProgram";

        /// <summary> 自動機のプログラムのヘッドによる仕分け指定用の接頭部。</summary>
        protected const string ProgramHeadAutoPathPrefix = "ProgramHeadAuto";

        /// <summary>
        /// VPSファイル指定でのファイル名の文字列の内部区切り文字。
        /// </summary>
        protected const char VpsFileDelimiter = ':';

        /// <summary>
        /// VPSファイル指定で、ファイル名の後ろに区切り文字と共に付けて
        /// NCプログラムを指定するための文字列。
        /// </summary>
        protected const string ProgramInHeadVpsFileSuffix = "Program";

        /// <summary>NC プログラム側のヘッド１。</summary>
        protected const string ProgramDirHead1 = "1";

        /// <summary>NC プログラム側のヘッド２。</summary>
        protected const string ProgramDirHead2 = "2";

        /// <summary>NC プログラム側のヘッド３。</summary>
        protected const string ProgramDirHead3 = "3";

        /// <summary>NC プログラム側のヘッド４。</summary>
        protected const string ProgramDirHead4 = "4";

        /// <summary>NC プログラム側のヘッド５。</summary>
        protected const string ProgramDirHead5 = "5";

        /// <summary>NC プログラム側のローダヘッド１。</summary>
        protected const string ProgramDirHeadL = "L";

        /// <summary>NC プログラム側のローダヘッド２。</summary>
        protected const string ProgramDirHeadL2 = "L2";

        /// <summary>NC プログラム側の M198 フォルダ指定用。</summary>
        protected const string ProgramDirM198 = "M198";

        /// <summary>
        /// パスが示しているのは「ディレクトリ」 であるとき true。
        /// パスがファイルを示しているとき false。
        /// </summary>
        public bool IsDirectory { get; private set; }

        /// <summary>パスがファイルを示しているとき true。</summary>
        public bool IsFile { get { return !IsDirectory; } }

        /// <summary>ファイル名。</summary>
        public string FileName { get; private set; }

        /// <summary>
        /// パス内に ディレクトリとして記載されている文字列に
        /// 対応するUDI側を表す列挙値。
        /// </summary>
        public VpsSetupDirKind DirType { get; private set; }

        /// <summary>
        /// パス内に ファイルとして記載されている文字列に
        /// 対応する UDI側を表す列挙値。
        /// </summary>
        public VpsSetupFileKind FileType { get; private set; }

        /// <summary>
        /// フォルダ名のみを指定する UdiVpsPathSpecifier インスタンスを初期化します。
        /// </summary>
        /// <param name="dirType">フォルダ名</param>
        /// <param name="isDirectory">ディレクトリを示すとき true。</param>
        public UdiVpsPathSpecifier(VpsSetupDirKind dirType, bool isDirectory = true)
        {
            // Only the folder kind is recorded here: FileType stays Unknown and FileName stays
            // null. IsValid therefore returns false for such an instance even when isDirectory is
            // passed as false, as MergedNCProgramPathSpecifier does.
            IsDirectory = isDirectory;
            DirType = dirType;
        }

        /// <summary>
        /// フォルダ名・ファイル名を指定する UdiVpsPathSpecifier インスタンスを初期化します。
        /// </summary>
        /// <param name="dirType">フォルダの種別。</param>
        /// <param name="fileType">ファイル種別。</param>
        /// <param name="fileName">ファイル名。</param>
        private UdiVpsPathSpecifier(
            VpsSetupDirKind dirType, VpsSetupFileKind fileType, string fileName)
        {
            // Null is refused, but an empty name is accepted at this point. The parsers pass only
            // names they have already checked to be non-empty, and IsValid separately rejects an
            // empty FileName.
            if (fileName == null)
            {
                throw new ArgumentNullException("fileName", "fileName != null");
            }

            // Every instance built through this constructor is a file specifier, whatever the
            // folder kind.
            IsDirectory = false;
            DirType = dirType;
            FileType = fileType;
            FileName = fileName;
        }

        /// <summary>
        /// このインスタンスが示すファイル・フォルダパスに対して、
        /// 読み込み系または書き込み系の処理が可能な場合に true。
        /// forWriting に、 書き込み系か読み込み系かを指定して呼び出します。
        /// </summary>
        /// <param name="forWriting">
        /// 書き込み手段を使うとき true。読み込み手段を使うとき false。
        /// </param>
        public bool IsValid(bool forWriting)
        {
            // A folder-only specifier carries no file kind, so neither reading nor writing a file
            // through it can succeed.
            if (IsDirectory)
            {
                // ディレクトリ側のファイル情報が存在しない
                return false;
            }

            if (forWriting)
            {
                switch (FileType)
                {
                    case VpsSetupFileKind.VpsFileHead1:
                    case VpsSetupFileKind.VpsFileHead2:
                    case VpsSetupFileKind.VpsFileHead3:
                    case VpsSetupFileKind.VpsFileHead4:
                    case VpsSetupFileKind.VpsFileHead5:
                    case VpsSetupFileKind.VpsFileHeadL:
                    case VpsSetupFileKind.VpsFileHeadL2:
                    case VpsSetupFileKind.VpsFileHeadMulti:
                    case VpsSetupFileKind.ProgramHead1:
                    case VpsSetupFileKind.ProgramHead2:
                    case VpsSetupFileKind.ProgramHead3:
                    case VpsSetupFileKind.ProgramHead4:
                    case VpsSetupFileKind.ProgramHead5:
                    case VpsSetupFileKind.ProgramHeadL:
                    case VpsSetupFileKind.ProgramHeadL2:
                    case VpsSetupFileKind.ProgramM198:
                    case VpsSetupFileKind.ProgramHeadAuto:
                        // The kind allows writing, so the result rests only on the file name being
                        // non-empty.
                        return !string.IsNullOrEmpty(FileName);
                    // A program embedded in a VPS file is reachable through this path form for
                    // reading only.
                    case VpsSetupFileKind.ProgramHead1InVpsFileHead1:
                    case VpsSetupFileKind.ProgramHead2InVpsFileHead2:
                    case VpsSetupFileKind.ProgramHead3InVpsFileHead3:
                    case VpsSetupFileKind.ProgramHead4InVpsFileHead4:
                    case VpsSetupFileKind.ProgramHead5InVpsFileHead5:
                    case VpsSetupFileKind.ProgramHeadLInVpsFileHeadL:
                    case VpsSetupFileKind.ProgramHeadL2InVpsFileHeadL2:
                    case VpsSetupFileKind.ProgramHead1InVpsFileHeadMulti:
                    case VpsSetupFileKind.ProgramHead2InVpsFileHeadMulti:
                    case VpsSetupFileKind.ProgramHead3InVpsFileHeadMulti:
                    case VpsSetupFileKind.ProgramHead4InVpsFileHeadMulti:
                    case VpsSetupFileKind.ProgramHead5InVpsFileHeadMulti:
                        // パスは不正です。
                        return false;
                    // Unknown is also the FileType of merged specifiers and of those from the
                    // public constructor, so they land here.
                    case VpsSetupFileKind.Unknown:
                    default:
                        return false;
                }
            }

            switch (FileType)
            {
                case VpsSetupFileKind.ProgramHead1InVpsFileHead1:
                case VpsSetupFileKind.ProgramHead2InVpsFileHead2:
                case VpsSetupFileKind.ProgramHead3InVpsFileHead3:
                case VpsSetupFileKind.ProgramHead4InVpsFileHead4:
                case VpsSetupFileKind.ProgramHead5InVpsFileHead5:
                case VpsSetupFileKind.ProgramHeadLInVpsFileHeadL:
                case VpsSetupFileKind.ProgramHeadL2InVpsFileHeadL2:
                case VpsSetupFileKind.ProgramHead1InVpsFileHeadMulti:
                case VpsSetupFileKind.ProgramHead2InVpsFileHeadMulti:
                case VpsSetupFileKind.ProgramHead3InVpsFileHeadMulti:
                case VpsSetupFileKind.ProgramHead4InVpsFileHeadMulti:
                case VpsSetupFileKind.ProgramHead5InVpsFileHeadMulti:
                case VpsSetupFileKind.VpsFileHead1:
                case VpsSetupFileKind.VpsFileHead2:
                case VpsSetupFileKind.VpsFileHead3:
                case VpsSetupFileKind.VpsFileHead4:
                case VpsSetupFileKind.VpsFileHead5:
                case VpsSetupFileKind.VpsFileHeadL:
                case VpsSetupFileKind.VpsFileHeadL2:
                case VpsSetupFileKind.VpsFileHeadMulti:
                case VpsSetupFileKind.ProgramHead1:
                case VpsSetupFileKind.ProgramHead2:
                case VpsSetupFileKind.ProgramHead3:
                case VpsSetupFileKind.ProgramHead4:
                case VpsSetupFileKind.ProgramHead5:
                case VpsSetupFileKind.ProgramHeadL:
                case VpsSetupFileKind.ProgramHeadL2:
                case VpsSetupFileKind.ProgramM198:
                    return !string.IsNullOrEmpty(FileName);
                // Head-auto targets fail for reading; the write branch above is the only place
                // they are accepted.
                case VpsSetupFileKind.ProgramHeadAuto:
                case VpsSetupFileKind.Unknown:
                default:
                    return false;
            }
        }

        /// <summary>
        /// パス文字列を解析する。
        /// パスの値を解釈できない場合は null を返す。
        /// </summary>
        /// <param name="pathName">
        /// パスの文字列。区切り文字 '/' で分割した時、個数は 3 でなければならない。
        /// 各ディレクトリには"１"～"５ "，"Ｌ"，"Ｍ" を使用すること。プログラム名
        /// を指定したい場合は"／"以降の文字列に指定する。
        /// </param>
        /// <param name="firstDirKind">
        /// UDIの側。単一VPS に対して格納するプログラムの側があらかじめわかっているときに指定します。
        /// </param>
        /// <param name="firstFileKind">単一VPSのときに指定するファイル種別。</param>
        public static UdiVpsPathSpecifier ConvertFilePath(
            string pathName, VpsSetupDirKind firstDirKind, VpsSetupFileKind firstFileKind)
        {
            string[] splitted = SplitPath(pathName);
            if (splitted != null && splitted.Length == 3 && !string.IsNullOrWhiteSpace(splitted[2]))
            {
                switch (splitted[0])
                {
                    case VpsPrefix:
                        // firstDirKind and firstFileKind are used only on this route, where the
                        // folder may be "Main" and must take the caller's side.
                        return ConvertVpsFilePath(splitted[1], splitted[2], firstDirKind, firstFileKind);
                    case ProgramPathPrefix:
                        // Program paths address plain NC program folders by head code, such as
                        // "1", "L" or "M198".
                        return ConvertNcProgramFilePath(splitted[1], splitted[2]);
                    case MergedProgramPathPrefix:
                        // Merged paths ignore firstDirKind and firstFileKind, and their third
                        // segment is a ':'-joined list of VPS names rather than a file name.
                        return MergedNCProgramPathSpecifier.Convert(splitted[1], splitted[2]);
                    case ProgramHeadAutoPathPrefix:
                        // Head-auto paths use the same head codes as Program paths, without
                        // "M198", but they yield the ProgramHeadAuto file kind.
                        return ConvertNcProgramHeadAutoFilePath(splitted[1], splitted[2]);
                }
            }

            // This is reached for malformed paths, two-segment folder paths, a blank file segment
            // and unknown prefixes.
            return null;
        }

        /// <summary>
        /// VPS のパス文字列を解析する。値が解釈できない場合は null を返す。
        /// </summary>
        /// <param name="dirType">VPS のフォルダ名。</param>
        /// <param name="fileName">VPSのファイル名</param>
        /// <param name="firstDirKind">UDIの側。単一VPSのときに指定します。</param>
        /// <param name="firstFileKind">単一VPSのときに指定するファイル種別。</param>
        private static UdiVpsPathSpecifier ConvertVpsFilePath(
            string dirType, string fileName, VpsSetupDirKind firstDirKind, VpsSetupFileKind firstFileKind)
        {
            // Precondition: both arguments must be non-empty. ConvertFilePath passes segments it
            // has already checked to be non-blank.
            if (string.IsNullOrEmpty(dirType))
            {
                throw new ArgumentException("!string.IsNullOrEmpty(dirType)", "dirType");
            }

            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentException("!string.IsNullOrEmpty(fileName)", "fileName");
            }

            // A ':' in the file part switches to the embedded-program form. "O100" gives one part
            // and parses as a whole VPS file, while "O100:Program" gives ["O100", "Program"] and
            // names the program inside that file. "O100:" gives an empty part and "A:B:C" gives
            // three parts, and both return null.
            var splitted = fileName.Split(VpsFileDelimiter);
            if (splitted.Length == 1)
            {
                // There was no delimiter, so the whole file name is kept as FileName.
                return ConvertVpsFilePathCore(dirType, fileName, firstDirKind, firstFileKind);
            }

            if (splitted.Length == 2 && !string.IsNullOrEmpty(splitted[0]) && !string.IsNullOrEmpty(splitted[1]))
            {
                // The first part becomes the file name, and the second part selects the head
                // number or the literal "Program" suffix, depending on the folder.
                return ConvertNcProgramFileInVpsPath(dirType, splitted[0], splitted[1], firstDirKind);
            }

            return null;
        }

        /// <summary>
        /// 内部の VPS のパス文字列の解析メソッド。
        /// </summary>
        /// <param name="dirType">VPS のフォルダ名。</param>
        /// <param name="fileName">VPSのファイル名</param>
        /// <param name="firstDirKind">UDIの側。単一VPSのときに指定します。</param>
        /// <param name="firstFileKind">単一VPSのときに指定するファイル種別。</param>
        private static UdiVpsPathSpecifier ConvertVpsFilePathCore(
            string dirType, string fileName, VpsSetupDirKind firstDirKind, VpsSetupFileKind firstFileKind)
        {
            // The folder name is looked up twice, once for the folder kind and once for the file
            // kind, and both lookups must succeed. "Main" takes firstDirKind and firstFileKind
            // from the caller; any other name must be in the utility's tables. For example,
            // "Head2" gives VpsHead2 with VpsFileHead2, and "M198" gives ProgramM198 for both
            // kinds.
            VpsSetupDirKind dir;
            VpsSetupFileKind file;
            if (VpsSpecifierUtility.TryGetVpsSetupDirKind(dirType, firstDirKind, out dir)
                && VpsSpecifierUtility.TryGetVpsSetupFileKind(dirType, firstFileKind, out file))
            {
                return new UdiVpsPathSpecifier(dir, file, fileName);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// VPSフォルダファイル内のNCプログラムのファイルパス文字列の解析メソッド。
        /// </summary>
        /// <param name="dirType">VPS のフォルダ名。</param>
        /// <param name="fileName">NCプログラムファイル名</param>
        /// <param name="subContentKind">NCプログラム側のプログラム名を意味する文字列</param>
        /// <param name="firstDirKind">UDIの側。単一VPSのときに指定します。</param>
        private static UdiVpsPathSpecifier ConvertNcProgramFileInVpsPath(
            string dirType, string fileName, string subContentKind, VpsSetupDirKind firstDirKind)
        {
            // Precondition: all three parts must be non-empty. ConvertVpsFilePath has already
            // ensured this for the values it passes.
            if (string.IsNullOrEmpty(dirType))
            {
                throw new ArgumentException("!string.IsNullOrEmpty(dirType)", "dirType");
            }

            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentException("!string.IsNullOrEmpty(fileName)", "fileName");
            }

            if (string.IsNullOrEmpty(subContentKind))
            {
                throw new ArgumentException("!string.IsNullOrEmpty(subContentKind)", "subContentKind");
            }

            // The folder decides how the suffix is read. Under HeadMulti it is a head number "1"
            // to "5", and under Main it is a head number that must agree with firstDirKind. Under
            // M198 or a single-head folder it must be the literal "Program".
            switch (dirType)
            {
                case VpsSpecifierUtility.VpsDirHeadMulti:
                    return GetUdiVpsPathSpecifierForDirHeadMulti(subContentKind, fileName);

                case VpsSpecifierUtility.VpsDirMain:
                    return GetUdiVpsPathSpecifierForDirMain(firstDirKind, subContentKind, fileName);

                case VpsSpecifierUtility.VpsDirM198:
                    // Under M198 only "Program" is accepted: "O100:Program" gives ProgramM198 as
                    // both folder and file kind.
                    if (subContentKind == ProgramInHeadVpsFileSuffix)
                    {
                        return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.ProgramM198,
                        VpsSetupFileKind.ProgramM198,
                        fileName);
                    }
                    // Any other suffix under M198, such as a head number, leaves the switch and
                    // returns null.
                    break;

                default:
                    // Any other folder needs the "Program" suffix and is then resolved by name.
                    // Names outside Head1 to Head5, HeadL and HeadL2 give null.
                    if (subContentKind == ProgramInHeadVpsFileSuffix)
                    {
                        return GetUdiVpsPathSpecifierForDirHead(dirType, fileName);
                    }
                    break;
            }

            return null;
        }

        /// <summary>
        /// Maps a single-head VPS folder name to that head's VPS folder kind and the matching
        /// in-VPS-file program kind. For example, "HeadL" gives VpsHeadL with
        /// ProgramHeadLInVpsFileHeadL. Names are compared exactly, so "headl" gives null.
        /// </summary>
        private static UdiVpsPathSpecifier GetUdiVpsPathSpecifierForDirHead(string dirType, string fileName)
        {
            switch (dirType)
            {
                case VpsSpecifierUtility.VpsDirHead1:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.VpsHead1,
                        VpsSetupFileKind.ProgramHead1InVpsFileHead1,
                        fileName);
                case VpsSpecifierUtility.VpsDirHead2:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.VpsHead2,
                        VpsSetupFileKind.ProgramHead2InVpsFileHead2,
                        fileName);
                case VpsSpecifierUtility.VpsDirHead3:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.VpsHead3,
                        VpsSetupFileKind.ProgramHead3InVpsFileHead3,
                        fileName);
                case VpsSpecifierUtility.VpsDirHead4:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.VpsHead4,
                        VpsSetupFileKind.ProgramHead4InVpsFileHead4,
                        fileName);
                case VpsSpecifierUtility.VpsDirHead5:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.VpsHead5,
                        VpsSetupFileKind.ProgramHead5InVpsFileHead5,
                        fileName);
                case VpsSpecifierUtility.VpsDirHeadL:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.VpsHeadL,
                        VpsSetupFileKind.ProgramHeadLInVpsFileHeadL,
                        fileName);
                case VpsSpecifierUtility.VpsDirHeadL2:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.VpsHeadL2,
                        VpsSetupFileKind.ProgramHeadL2InVpsFileHeadL2,
                        fileName);
                default:
                    return null;
            }
        }

        private static UdiVpsPathSpecifier GetUdiVpsPathSpecifierForDirMain(
            VpsSetupDirKind firstDirKind,
            string programDirHead,
            string fileName)
        {
            switch (programDirHead)
            {
                case ProgramDirHead1:
                    if (firstDirKind == VpsSetupDirKind.VpsHead1)
                        return new UdiVpsPathSpecifier(
                            VpsSetupDirKind.VpsHead1,
                            VpsSetupFileKind.ProgramHead1InVpsFileHead1,
                            fileName);
                    break;
                case ProgramDirHead2:
                    if (firstDirKind == VpsSetupDirKind.VpsHead2)
                        return new UdiVpsPathSpecifier(
                            VpsSetupDirKind.VpsHead2,
                            VpsSetupFileKind.ProgramHead2InVpsFileHead2,
                            fileName);
                    break;
                case ProgramDirHead3:
                    if (firstDirKind == VpsSetupDirKind.VpsHead3)
                        return new UdiVpsPathSpecifier(
                            VpsSetupDirKind.VpsHead3,
                            VpsSetupFileKind.ProgramHead3InVpsFileHead3,
                            fileName);
                    break;
                case ProgramDirHead4:
                    if (firstDirKind == VpsSetupDirKind.VpsHead4)
                        return new UdiVpsPathSpecifier(
                            VpsSetupDirKind.VpsHead4,
                            VpsSetupFileKind.ProgramHead4InVpsFileHead4,
                            fileName);
                    break;
                case ProgramDirHead5:
                    if (firstDirKind == VpsSetupDirKind.VpsHead5)
                        return new UdiVpsPathSpecifier(
                            VpsSetupDirKind.VpsHead5,
                            VpsSetupFileKind.ProgramHead5InVpsFileHead5,
                            fileName);
                    break;
                // Loader codes such as "L" or "L2", and any other text, have no case here.
                default:
                    return null;
            }

            // This is reached when the head number is known but disagrees with firstDirKind.
            return null;
        }


        /// <summary>
        /// Maps a head number under HeadMulti to that head's own VPS folder kind, not to
        /// VpsHeadMulti, paired with the per-head InVpsFileHeadMulti file kind. Loader heads have
        /// no case and give null.
        /// </summary>
        private static UdiVpsPathSpecifier GetUdiVpsPathSpecifierForDirHeadMulti(string programDirHead, string fileName)
        {
            switch (programDirHead)
            {
                case ProgramDirHead1:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.VpsHead1,
                        VpsSetupFileKind.ProgramHead1InVpsFileHeadMulti,
                        fileName);
                case ProgramDirHead2:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.VpsHead2,
                        VpsSetupFileKind.ProgramHead2InVpsFileHeadMulti,
                        fileName);
                case ProgramDirHead3:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.VpsHead3,
                        VpsSetupFileKind.ProgramHead3InVpsFileHeadMulti,
                        fileName);
                case ProgramDirHead4:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.VpsHead4,
                        VpsSetupFileKind.ProgramHead4InVpsFileHeadMulti,
                        fileName);
                case ProgramDirHead5:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.VpsHead5,
                        VpsSetupFileKind.ProgramHead5InVpsFileHeadMulti,
                        fileName);
                default:
                    return null;
            }
        }

        /// <summary>
        /// 通常プログラム格納側のNCプログラムのファイルパス文字列の解析メソッド。
        /// </summary>
        /// <param name="dirType">
        /// NCプログラム側のフォルダ名。"1"～"5"，"L"，"L2"，"M198" を使用すること。
        /// </param>
        /// <param name="fileName">NCプログラムファイル名</param>
        private static UdiVpsPathSpecifier ConvertNcProgramFilePath(
            string dirType, string fileName)
        {
            // These are the same preconditions as in the other converters; ConvertFilePath passes
            // only non-blank segments.
            if (string.IsNullOrEmpty(dirType))
            {
                throw new ArgumentException("!string.IsNullOrEmpty(dirType)", "dirType");
            }

            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentException("!string.IsNullOrEmpty(fileName)", "fileName");
            }

            // Each program folder code maps to the same-named folder and file kinds; for example,
            // "L2" gives ProgramHeadL2 for both. "M198" is accepted here, unlike in the head-auto
            // converter, and any other code gives null.
            switch (dirType)
            {
                case ProgramDirHead1:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.ProgramHead1,
                        VpsSetupFileKind.ProgramHead1,
                        fileName);
                case ProgramDirHead2:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.ProgramHead2,
                        VpsSetupFileKind.ProgramHead2,
                        fileName);
                case ProgramDirHead3:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.ProgramHead3,
                        VpsSetupFileKind.ProgramHead3,
                        fileName);
                case ProgramDirHead4:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.ProgramHead4,
                        VpsSetupFileKind.ProgramHead4,
                        fileName);
                case ProgramDirHead5:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.ProgramHead5,
                        VpsSetupFileKind.ProgramHead5,
                        fileName);
                case ProgramDirHeadL:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.ProgramHeadL,
                        VpsSetupFileKind.ProgramHeadL,
                        fileName);
                case ProgramDirHeadL2:
                    return new UdiVpsPathSpecifier(
                       VpsSetupDirKind.ProgramHeadL2,
                       VpsSetupFileKind.ProgramHeadL2,
                       fileName);
                case ProgramDirM198:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.ProgramM198,
                        VpsSetupFileKind.ProgramM198,
                        fileName);
                default:
                    return null;
            }
        }

        /// <summary>
        /// パス文字列を解析する。
        /// パスの値を解釈できない場合は null を返す。
        /// また、プログラムではなくディレクトリを指すパスを期待する。
        /// </summary>
        /// <param name="pathName">
        /// パスの文字列。区切り文字 '/' で分割した時、２番目の要素がディレクトリ名となる。
        /// </param>
        /// <param name="firstDirKind">UDIの側。単一VPSのときに指定します。</param>
        public static UdiVpsPathSpecifier ConvertDirectoryPath(
            string pathName, VpsSetupDirKind firstDirKind)
        {
            var splitted = SplitPath(pathName);
            if (splitted == null)
            {
                return null;
            }

            VpsSetupDirKind dir;

            // SplitPath returns at least two non-blank segments, so reading splitted[1] below
            // cannot go out of range.
            switch (splitted[0])
            {
                case VpsPathPrefix:
                    // "Main" yields firstDirKind exactly as given, and "M198" maps through the
                    // table to ProgramM198. Other names must be single-head, HeadMulti or M198
                    // folders.
                    if (VpsSpecifierUtility.TryGetVpsSetupDirKind(splitted[1], firstDirKind, out dir))
                    {
                        return new UdiVpsPathSpecifier(dir, true);
                    }
                    break;
                case ProgramPathPrefix:
                    switch (splitted[1])
                    {
                        case ProgramDirM198:
                            return new UdiVpsPathSpecifier(
                                VpsSetupDirKind.ProgramM198,
                                true);
                    }
                    break;
            }

            // This is also reached for the MergedProgram and ProgramHeadAuto prefixes, which have
            // no directory form in this method.
            return null;
        }

        /// <summary>
        /// ヘッドによる自動仕分け指定のNCプログラムのファイルパス文字列の解析メソッド。
        /// </summary>
        /// <param name="dirType">
        /// NCプログラム側のフォルダ名。"1"～"5"，"L"，"L2" を使用すること。
        /// </param>
        /// <param name="fileName">NCプログラムファイル名</param>
        private static UdiVpsPathSpecifier ConvertNcProgramHeadAutoFilePath(
            string dirType, string fileName)
        {
            // These are the same preconditions as in the other converters; ConvertFilePath passes
            // only non-blank segments.
            if (string.IsNullOrEmpty(dirType))
            {
                throw new ArgumentException("!string.IsNullOrEmpty(dirType)", "dirType");
            }

            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentException("!string.IsNullOrEmpty(fileName)", "fileName");
            }

            switch (dirType)
            {
                case ProgramDirHead1:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.ProgramHead1,
                        VpsSetupFileKind.ProgramHeadAuto,
                        fileName);
                case ProgramDirHead2:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.ProgramHead2,
                        VpsSetupFileKind.ProgramHeadAuto,
                        fileName);
                case ProgramDirHead3:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.ProgramHead3,
                        VpsSetupFileKind.ProgramHeadAuto,
                        fileName);
                case ProgramDirHead4:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.ProgramHead4,
                        VpsSetupFileKind.ProgramHeadAuto,
                        fileName);
                case ProgramDirHead5:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.ProgramHead5,
                        VpsSetupFileKind.ProgramHeadAuto,
                        fileName);
                case ProgramDirHeadL:
                    return new UdiVpsPathSpecifier(
                        VpsSetupDirKind.ProgramHeadL,
                        VpsSetupFileKind.ProgramHeadAuto,
                        fileName);
                case ProgramDirHeadL2:
                    return new UdiVpsPathSpecifier(
                       VpsSetupDirKind.ProgramHeadL2,
                       VpsSetupFileKind.ProgramHeadAuto,
                       fileName);
                default:
                    return null;
            }
        }

        /// <summary>
        /// パスの文字列を「://」と「/」で分割し、「://」以降の各要素を配列に格納して返す。
        /// 書式に誤りが見つかったときは null を返す。
        /// </summary>
        private static string[] SplitPath(string pathName)
        {
            // Null, empty or blank input fails early, so the Split calls below never receive null.
            if (string.IsNullOrWhiteSpace(pathName))
            {
                return null;
            }

            string[] splittedUrl = pathName.Split(new string[] { UrlDelimiter }, StringSplitOptions.None);
            if (splittedUrl.Length != 2
                || splittedUrl[0] != VpsPrefix
                || string.IsNullOrEmpty(splittedUrl[1]))
            {
                return null;
            }

            // The body must have two segments for a folder path or three for a file path. For
            // example, "Program/1/O1" gives three segments, while "Program/1/sub/O1" gives four
            // and is rejected.
            string[] splittedPath = splittedUrl[1].Split(PathDelimiter);
            if (splittedPath.Length != 2 && splittedPath.Length != 3)
            {
                return null;
            }

            if (string.IsNullOrWhiteSpace(splittedPath[0])
                || string.IsNullOrWhiteSpace(splittedPath[1]))
            {
                return null;
            }

            return splittedPath;
        }
    }
}
