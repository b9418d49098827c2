using System;

namespace ZaldaNo.Udi.Protocol.VpsSetup
{
    public abstract class VpsFreeConstSpecifier
    {
        /// <summary>
        /// Separates the fixed prefix from the command path; the base TryParse needs it to occur
        /// exactly once.
        /// </summary>
        protected const string BaseDelimiter = "://";
        protected const char PathDelimiter = '/';

        /// <summary>
        /// The command names below are matched, by exact and case-sensitive comparison, against the
        /// first path segment.
        /// </summary>
        protected const string VpsFreeConstPrefix = "VPS_FREE_CONST";
        protected const string VpsFreeConstVersion = "Version";
        protected const string LastUdiVpsError = "LastUdiVpsError";
        protected const string ListVpsFiles = "ListVpsFiles";
        protected const string ListProgramsInVpsFile = "ListProgramsInVpsFile";
        protected const string ListProgramFiles = "ListProgramFiles";
        protected const string GetLastTransFileResult = "GetLastTransFileResult";
        protected const string GetChannelHead = "GetChannelHead";
        protected const string GetSelectedVpsFile = "GetSelectedVpsFile";
        protected const string GetLastSelProgError = "GetLastSelProgError";
        protected const string GetFileCount = "GetFileCount";
        protected const string IsHeadMultiSupported = "IsHeadMultiSupported";
        protected const string GetVpsFilterList = "GetVpsFilterList";
        protected const string GetVpsFileListInFilter = "GetVpsFileListInFilter";
        protected const string SetEnableFileDeletionByMappsConfig = "SetEnableFileDeletionByMappsConfig";
        
        /// <summary>
        /// Accepted values for the last segment of ConvertToMultiHeadVpsFile; any other text makes
        /// that parse fail.
        /// </summary>
        protected const string NotCreateBackupFile = "0";
        protected const string CreateBackupFile = "1";
        protected const string GetCanConvertToMultiHeadVpsFileNameList = "GetCanConvertToMultiHeadVpsFileNameList";
        protected const string ConvertToMultiHeadVpsFile = "ConvertToMultiHeadVpsFile";

        public static bool TryParse(string rawData, VpsSetupDirKind firstDirKind, VpsSetupFileKind firstFileKind, out VpsFreeConstSpecifier specifier)
        {
            if(string.IsNullOrEmpty(rawData))
            {
                specifier = null;
                return false;
            }

            string[] specifierItems = rawData.Split(new string[]{ BaseDelimiter }, StringSplitOptions.None);
            if (specifierItems.Length == 2 && specifierItems[0] == VpsFreeConstPrefix && !string.IsNullOrEmpty(specifierItems[1]))
            {
                // prefix const //
                string[] pathItems = specifierItems[1].Split(new char[] { PathDelimiter });

                // Split always returns at least one element, so index 0 exists; a command that
                // matches no case leaves the switch and falls through to the false result below.
                switch (pathItems[0])
                {
                    case VpsFreeConstVersion:
                        return VpsFreeConstVersionSpecifier.TryParse(pathItems, out specifier);
                    case LastUdiVpsError:
                        return LastUdiVpsErrorSpecifier.TryParse(pathItems, out specifier);
                    // Both listing commands share one parser, which tells them apart again by the
                    // first segment.
                    case ListVpsFiles:
                    case ListProgramFiles:
                        return ListFilesSpecifier.TryParse(pathItems, firstDirKind, out specifier);
                    case ListProgramsInVpsFile:
                        return ListProgramsInFileSpecifier.TryParse(pathItems, firstFileKind, out specifier);
                    case GetLastTransFileResult:
                        return GetLastTransFileResultSpecifier.TryParse(pathItems, out specifier);
                    case GetChannelHead:
                        return GetChannelHeadSpecifier.TryParse(pathItems, out specifier);
                    case GetSelectedVpsFile:
                        return GetSelectedVpsFileSpecifier.TryParse(pathItems, out specifier);
                    case GetLastSelProgError:
                        return GetLastSelProgErrorSpecifier.TryParse(pathItems, out specifier);
                    case GetFileCount:
                        return GetFileCountSpecifier.TryParse(pathItems, firstDirKind, out specifier);
                    case IsHeadMultiSupported:
                        return IsHeadMultiSupportedSpecifier.TryParse(pathItems, out specifier);
                    case GetVpsFilterList:
                        return GetVpsFilterListSpecifier.TryParse(pathItems, out specifier);
                    case GetVpsFileListInFilter:
                        return GetVpsFileListInFilterSpecifier.TryParse(pathItems, out specifier);
                    case SetEnableFileDeletionByMappsConfig:
                        return SetEnableFileDeletionByMappsConfigSpecifier.TryParse(pathItems, out specifier);
                    case GetCanConvertToMultiHeadVpsFileNameList:
                        return GetCanConvertToMultiHeadVpsFileNameListSpecifier.TryParse(pathItems, out specifier);
                    case ConvertToMultiHeadVpsFile:
                        return ConvertToMultiHeadVpsFileSpecifier.TryParse(pathItems, out specifier);
                }
            }

            specifier = null;
            return false;
        }
    }

    /// <summary>
    /// Matches only the bare "Version" command; the value it exposes is a fixed string held in each
    /// instance, not something read from the input.
    /// </summary>
    public class VpsFreeConstVersionSpecifier : VpsFreeConstSpecifier
    {
        public string Version
        {
            get
            {
                return CurrentVersion;
            }
        }

        // NOTE: この URL 発行は必須。最後の数値で udi のバージョン番号を表現する。
        private readonly string CurrentVersion = "2.5";

        private VpsFreeConstVersionSpecifier()
        { }

        public static bool TryParse(string[] pathItems, out VpsFreeConstSpecifier specifier)
        {
            // A trailing slash ("Version/") gives two items and is rejected.
            if (pathItems.Length == 1 && pathItems[0] == VpsFreeConstVersion)
            {
                specifier = new VpsFreeConstVersionSpecifier();
                return true;
            }

            specifier = null;
            return false;
        }
    }

    /// <summary>
    /// Request for the last error; it carries no arguments, so the path must be the single segment
    /// "LastUdiVpsError".
    /// </summary>
    public sealed class LastUdiVpsErrorSpecifier : VpsFreeConstSpecifier
    {
        private LastUdiVpsErrorSpecifier()
        {
        }

        public static bool TryParse(string[] pathItems, out VpsFreeConstSpecifier specifier)
        {
            // Arg check //
            if (pathItems == null)
            {
                throw new ArgumentNullException("pathItems", "pathItems != null");
            }

            if (pathItems.Length == 1 && pathItems[0] == LastUdiVpsError)
            {
                specifier = new LastUdiVpsErrorSpecifier();
                return true;
            }

            specifier = null;
            return false;
        }
    }

    /// <summary>
    /// Serves both ListVpsFiles and ListProgramFiles; DirType holds the directory kind that the
    /// request resolved to.
    /// </summary>
    public class ListFilesSpecifier : VpsFreeConstSpecifier
    {
        public VpsSetupDirKind DirType { get; private set; }

        private ListFilesSpecifier(VpsSetupDirKind dirType)
        {
            DirType = dirType;
        }

        /// <summary>
        /// The path must have exactly three items, a non-empty middle one and an empty last one.
        /// That means a trailing slash is required: "ListVpsFiles/X/" passes, but "ListVpsFiles/X"
        /// gives two items and fails.
        /// </summary>
        public static bool TryParse(string[] pathItems, VpsSetupDirKind firstDirKind, out VpsFreeConstSpecifier specifier)
        {
            // Arg check //
            if (pathItems == null)
            {
                throw new ArgumentNullException("pathItems", "pathItems != null");
            }

            specifier = null;

            // API -ListFiles- or -ListProgramFiles- //
            if (pathItems.Length != 3)
            {
                return false;
            }

            if (string.IsNullOrEmpty(pathItems[1]) || !string.IsNullOrEmpty(pathItems[2]))
            {
                return false;
            }

            if (pathItems[0] == ListVpsFiles)
            {
                VpsSetupDirKind dirKind;
                // The utility decides which segment texts are valid and how firstDirKind is
                // applied; a false result from it rejects the request.
                if(VpsSpecifierUtility.TryGetVpsSetupDirKind(pathItems[1], firstDirKind, out dirKind))
                {
                    specifier = new ListFilesSpecifier(dirKind);
                    return true;
                }
                return false;
            }
            else if (pathItems[0] == ListProgramFiles)
            {
                // ListProgramFiles ignores firstDirKind and accepts only "M198", which maps
                // straight to ProgramM198.
                var key = pathItems[1];
                if (key == "M198")
                {
                    specifier = new ListFilesSpecifier(VpsSetupDirKind.ProgramM198);
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Request to list the programs inside one file, identified by a file kind and a file name.
    /// </summary>
    public class ListProgramsInFileSpecifier : VpsFreeConstSpecifier
    {
        public VpsSetupFileKind FileKind { get; private set; }
        public string FileName { get; private set; }

        /// <summary>
        /// TryParse never passes an empty name, so this throw only guards other calls inside the
        /// class.
        /// </summary>
        private ListProgramsInFileSpecifier(VpsSetupFileKind fileKind, string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentException("!string.IsNullOrEmpty(fileName)", "fileName");
            }

            FileKind = fileKind;
            FileName = fileName;
        }

        /// <summary>
        /// Unlike the listing parsers, all three items must be non-empty, so there is no trailing
        /// slash: "ListProgramsInVpsFile/K/name" passes, "…/K/name/" fails. The name is one
        /// segment, so it cannot contain '/'.
        /// </summary>
        public static bool TryParse(string[] pathItems, VpsSetupFileKind firstFileKind, out VpsFreeConstSpecifier specifier)
        {
            // Arg check //
            if (pathItems == null)
            {
                throw new ArgumentNullException("pathItems", "pathItems != null");
            }

            specifier = null;

            // API: -ListProgramsInFile- //
            if (pathItems.Length != 3)
            {
                return false;
            }

            if(string.IsNullOrEmpty(pathItems[0]) || string.IsNullOrEmpty(pathItems[1]) || string.IsNullOrEmpty(pathItems[2]))
            {
                return false;
            }

            if(pathItems[0] == ListProgramsInVpsFile)
            {
                VpsSetupFileKind fileKind;
                // The second segment and firstFileKind go to the utility; the third segment
                // becomes the file name unchanged.
                if(VpsSpecifierUtility.TryGetVpsSetupFileKind(pathItems[1], firstFileKind, out fileKind))
                {
                    specifier = new ListProgramsInFileSpecifier(fileKind, pathItems[2]);
                    return true;
                }
                return false;
            }

            return false;
        }
    }

    /// <summary>
    /// Argument-free request; only the single segment "GetLastTransFileResult" is accepted.
    /// </summary>
    public sealed class GetLastTransFileResultSpecifier : VpsFreeConstSpecifier
    {
        private GetLastTransFileResultSpecifier()
        {
        }

        public static bool TryParse(string[] pathItems, out VpsFreeConstSpecifier specifier)
        {
            // Arg check //
            if (pathItems == null)
            {
                throw new ArgumentNullException("pathItems", "pathItems != null");
            }

            if (pathItems.Length == 1 && pathItems[0] == GetLastTransFileResult)
            {
                specifier = new GetLastTransFileResultSpecifier();
                return true;
            }

            specifier = null;
            return false;
        }
    }

    /// <summary>
    /// Argument-free request; only the single segment "GetChannelHead" is accepted.
    /// </summary>
    public sealed class GetChannelHeadSpecifier : VpsFreeConstSpecifier
    {
        private GetChannelHeadSpecifier() 
        { }

        public static bool TryParse(string[] pathItems, out VpsFreeConstSpecifier specifier)
        {
            // Arg check //
            if (pathItems == null)
            {
                throw new ArgumentNullException("pathItems", "pathItems != null");
            }

            if (pathItems.Length == 1 && pathItems[0] == GetChannelHead)
            {
                specifier = new GetChannelHeadSpecifier();
                return true;
            }

            specifier = null;
            return false;
        }
    }

    /// <summary>
    /// Argument-free request; only the single segment "GetSelectedVpsFile" is accepted.
    /// </summary>
    public sealed class GetSelectedVpsFileSpecifier : VpsFreeConstSpecifier
    {
        private GetSelectedVpsFileSpecifier()
        {
        }

        public static bool TryParse(string[] pathItems, out VpsFreeConstSpecifier specifier)
        {
            if (pathItems == null)
            {
                throw new ArgumentNullException("pathItems", "pathItems != null");
            }

            if (pathItems.Length == 1 && pathItems[0] == GetSelectedVpsFile)
            {
                specifier = new GetSelectedVpsFileSpecifier();
                return true;
            }

            specifier = null;
            return false;
        }
    }

    /// <summary>
    /// Argument-free request; only the single segment "GetLastSelProgError" is accepted.
    /// </summary>
    public sealed class GetLastSelProgErrorSpecifier : VpsFreeConstSpecifier
    {
        private GetLastSelProgErrorSpecifier() { }

        public static bool TryParse(string[] pathItems, out VpsFreeConstSpecifier specifier)
        {
            if (pathItems == null)
            {
                throw new ArgumentNullException("pathItems", "pathItems != null");
            }

            if (pathItems.Length == 1 && pathItems[0] == GetLastSelProgError)
            {
                specifier = new GetLastSelProgErrorSpecifier();
                return true;
            }

            specifier = null;
            return false;
        }
    }

    /// <summary>
    /// Uses the same path shape as ListVpsFiles: "GetFileCount/&lt;dir&gt;/", with the trailing
    /// slash required.
    /// </summary>
    public sealed class GetFileCountSpecifier : VpsFreeConstSpecifier
    {
        public VpsSetupDirKind DirType { get; private set; }

        private GetFileCountSpecifier(VpsSetupDirKind dirType)
        {
            DirType = dirType;
        }

        public static bool TryParse(string[] pathItems, VpsSetupDirKind firstDirKind, out VpsFreeConstSpecifier specifier)
        {
            // Arg check //
            if (pathItems == null)
            {
                throw new ArgumentNullException("pathItems", "pathItems != null");
            }

            specifier = null;
            if (pathItems.Length != 3)
            {
                return false;
            }

            if (pathItems[0] != GetFileCount)
            {
                return false;
            }

            if (string.IsNullOrEmpty(pathItems[1]) || !string.IsNullOrEmpty(pathItems[2]))
            {
                return false;
            }

            VpsSetupDirKind dirKind;
            // The directory segment is resolved with firstDirKind through the same utility as
            // ListVpsFiles, so both commands accept the same directory texts.
            if (VpsSpecifierUtility.TryGetVpsSetupDirKind(pathItems[1], firstDirKind, out dirKind))
            {
                specifier = new GetFileCountSpecifier(dirKind);
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Argument-free request for multi-head support.
    /// </summary>
    public sealed class IsHeadMultiSupportedSpecifier : VpsFreeConstSpecifier
    {
        private IsHeadMultiSupportedSpecifier()
        {}

        public static bool TryParse(string[] pathItems, out VpsFreeConstSpecifier specifier)
        {
            // Arg check //
            if (pathItems != null && pathItems.Length == 1 && pathItems[0] == IsHeadMultiSupported)
            {
                specifier = new IsHeadMultiSupportedSpecifier();
                return true;
            }

            specifier = null;
            return false;
        }
    }

    /// <summary>
    /// Request for the filter list of one head directory; DirType is chosen from a fixed table of
    /// segment texts.
    /// </summary>
    public sealed class GetVpsFilterListSpecifier : VpsFreeConstSpecifier
    {
        public VpsSetupDirKind DirType { get; private set; }

        private GetVpsFilterListSpecifier(VpsSetupDirKind dirType)
        {
            DirType = dirType;
        }

        /// <summary>
        /// The path must be "GetVpsFilterList/&lt;head&gt;/" with a trailing slash. No firstDirKind
        /// is taken, so the head text alone decides the kind.
        /// </summary>
        public static bool TryParse(string[] pathItems, out VpsFreeConstSpecifier specifier)
        {
            // Arg check //
            if (pathItems == null)
            {
                throw new ArgumentNullException("pathItems", "pathItems != null");
            }

            specifier = null;
            if (pathItems.Length != 3)
            {
                return false;
            }

            if (pathItems[0] != GetVpsFilterList || string.IsNullOrEmpty(pathItems[1]) || !string.IsNullOrEmpty(pathItems[2]))
            {
                return false;
            }

            // Only the eight exact texts below are accepted; any other value, including "M198",
            // returns false.
            switch (pathItems[1])
            {
                case "Head1":
                    specifier = new GetVpsFilterListSpecifier(VpsSetupDirKind.VpsHead1);
                    return true;
                case "Head2":
                    specifier = new GetVpsFilterListSpecifier(VpsSetupDirKind.VpsHead2);
                    return true;
                case "Head3":
                    specifier = new GetVpsFilterListSpecifier(VpsSetupDirKind.VpsHead3);
                    return true;
                case "Head4":
                    specifier = new GetVpsFilterListSpecifier(VpsSetupDirKind.VpsHead4);
                    return true;
                case "Head5":
                    specifier = new GetVpsFilterListSpecifier(VpsSetupDirKind.VpsHead5);
                    return true;
                case "HeadL":
                    specifier = new GetVpsFilterListSpecifier(VpsSetupDirKind.VpsHeadL);
                    return true;
                case "HeadL2":
                    specifier = new GetVpsFilterListSpecifier(VpsSetupDirKind.VpsHeadL2);
                    return true;
                case "HeadMulti":
                    specifier = new GetVpsFilterListSpecifier(VpsSetupDirKind.VpsHeadMulti);
                    return true;
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// Request for the files inside one named filter of a directory.
    /// </summary>
    public sealed class GetVpsFileListInFilterSpecifier : VpsFreeConstSpecifier
    {
        public VpsSetupDirKind DirType { get; private set; }
        public string FilterName { get; private set; }

        private GetVpsFileListInFilterSpecifier(VpsSetupDirKind dirType, string filterName)
        {
            if (string.IsNullOrEmpty(filterName))
            {
                throw new ArgumentException("!string.IsNullOrEmpty(filterName)", "filterName");
            }
            DirType = dirType;
            FilterName = filterName;
        }

        /// <summary>
        /// The path must have exactly four items: the command, a non-empty directory, a non-empty
        /// filter name and an empty last item. Example: "GetVpsFileListInFilter/D/F/" passes and
        /// sets FilterName to "F".
        /// </summary>
        public static bool TryParse(string[] pathItems, out VpsFreeConstSpecifier specifier)
        {
            // Arg check //
            if (pathItems == null)
            {
                throw new ArgumentNullException("pathItems", "pathItems != null");
            }

            specifier = null;
            if (pathItems.Length != 4)
            {
                return false;
            }

            if (pathItems[0] != GetVpsFileListInFilter || string.IsNullOrEmpty(pathItems[1]) || string.IsNullOrEmpty(pathItems[2]) || !string.IsNullOrEmpty(pathItems[3]))
            {
                return false;
            }

            // M198 is not in range! //
            if (pathItems[1] == "M198")
            {
                return false;
            }

            VpsSetupDirKind dirKind;
            // This call uses the utility overload without a first kind, unlike ListVpsFiles and
            // GetFileCount.
            if (VpsSpecifierUtility.TryGetVpsSetupDirKind(pathItems[1], out dirKind))
            {
                specifier = new GetVpsFileListInFilterSpecifier(dirKind, pathItems[2]);
                return true;
            }
            
            // Fail to convert //
            return false;
        }
    }

    /// <summary>
    /// Argument-free request; the path must be exactly one item equal to the command name.
    /// </summary>
    public sealed class SetEnableFileDeletionByMappsConfigSpecifier : VpsFreeConstSpecifier
    {
        private SetEnableFileDeletionByMappsConfigSpecifier()
        {
        }

        public static bool TryParse(string[] pathItems, out VpsFreeConstSpecifier specifier)
        {
            // Arg check //
            if (pathItems == null)
            {
                throw new ArgumentNullException("pathItems", "pathItems != null");
            }

            specifier = null;
            if (pathItems.Length != 1)
            {
                return false;
            }

            if (pathItems[0] == SetEnableFileDeletionByMappsConfig)
            {
                specifier = new SetEnableFileDeletionByMappsConfigSpecifier();
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Argument-free request; the path must be exactly one item equal to the command name.
    /// </summary>
    public sealed class GetCanConvertToMultiHeadVpsFileNameListSpecifier : VpsFreeConstSpecifier
    {
        private GetCanConvertToMultiHeadVpsFileNameListSpecifier() { }

        public static bool TryParse(string[] pathItems, out VpsFreeConstSpecifier specifier)
        {
            // Arg check //
            if (pathItems == null)
            {
                throw new ArgumentNullException("pathItems", "pathItems != null");
            }

            specifier = null;
            if (pathItems.Length != 1)
            {
                return false;
            }

            if (pathItems[0] == GetCanConvertToMultiHeadVpsFileNameList)
            {
                specifier = new GetCanConvertToMultiHeadVpsFileNameListSpecifier();
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Request to convert one file, carrying the file name and whether a backup is made.
    /// </summary>
    public sealed class ConvertToMultiHeadVpsFileSpecifier : VpsFreeConstSpecifier
    {
        public string VpsFileName { get; private set; }
        public bool IsBackup { get; private set; }

        private ConvertToMultiHeadVpsFileSpecifier(string vpsFileName, bool isBackup)
        {
            VpsFileName = vpsFileName;
            IsBackup = isBackup;
        }

        /// <summary>
        /// The path must be exactly "ConvertToMultiHeadVpsFile/&lt;name&gt;/&lt;flag&gt;" with no
        /// trailing slash, because a fourth item fails the count check. Example:
        /// "ConvertToMultiHeadVpsFile/A.vps/1" gives the name "A.vps" with IsBackup true.
        /// </summary>
        public static bool TryParse(string[] pathItems, out VpsFreeConstSpecifier specifier)
        {
            // Arg check //
            if (pathItems == null)
            {
                throw new ArgumentNullException("pathItems", "pathItems != null");
            }

            specifier = null;
            if (pathItems.Length != 3)
            {
                return false;
            }

            if (string.IsNullOrEmpty(pathItems[1]) || string.IsNullOrEmpty(pathItems[2]))
            {
                return false;
            }

            if (pathItems[0] == ConvertToMultiHeadVpsFile)
            {
                bool isBackup = false;
                // Only "0" and "1" are accepted; anything else, such as "true" or "2", rejects the
                // whole request.
                switch (pathItems[2])
                {
                    case NotCreateBackupFile:
                        isBackup = false;
                        break;
                    case CreateBackupFile:
                        isBackup = true;
                        break;
                    default:
                        return false;
                }

                specifier = new ConvertToMultiHeadVpsFileSpecifier(pathItems[1], isBackup);
                return true;
            }

            return false;
        }
    }
}
