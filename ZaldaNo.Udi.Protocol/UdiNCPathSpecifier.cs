using System;
using System.Text;

namespace ZaldaNo.Udi.Protocol
{
  /// <summary>
  /// UDI NC path specifier.
  /// </summary>
  public class UdiNCPathSpecifier
  {
    #region Definition Constants

    /// <summary>
    /// Separators of path names.
    /// </summary>
    private static readonly char[] PathDelimiters = new char[] { '\\', '/' };

    #endregion Definition Constants

    #region Static Properties

    /// <summary>
    /// Gets delimiter of path names.
    /// </summary>
    public static string TypicalDelimiter { get; } = "\\";

    /// <summary>
    /// Gets a full path name of root directory.
    /// </summary>
    public static string RootDirectory { get; } = Device + TypicalDelimiter + "1" + TypicalDelimiter;

    #endregion Static Properties

    /// <summary>
    /// Device is a const, so RootDirectory's initializer above can use it. TypicalDelimiter is not
    /// a const: static initializers run in text order, so it must stay declared before
    /// RootDirectory, or the root becomes "NC_MEMORY1".
    /// </summary>
    private const string Device = "NC_MEMORY";
    private UdiNCPathType m_pathType;
    private int m_headNumber;
    private string m_dirName;
    private string m_fileName;
    public UdiNCPathType PathType
    {
      get { return m_pathType; }
    }

    public int HeadNumber
    {
      get { return m_headNumber; }
    }

    public string DirName
    {
      get { return m_dirName; }
    }

    public string FileName
    {
      get { return m_fileName; }
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="pathType">Type of path.</param>
    /// <param name="headNumber">Communication target head number.</param>
    /// <param name="dirName">Directory name.</param>
    /// <param name="fileName">File name.</param>
    public UdiNCPathSpecifier(UdiNCPathType pathType, int headNumber, string dirName, string fileName)
    {
      // This is checked explicitly because a cast can produce an enum value outside the defined
      // members.
      if ((pathType != UdiNCPathType.File) &&
          (pathType != UdiNCPathType.RootDirectory) &&
          (pathType != UdiNCPathType.SubDirectory))
      {
        throw new ArgumentException(@"pathType == UdiNCPathType.File || pathType == UdiNCPathType.RootDirectory || pathType == UdiNCPathType.SubDirectory", "pathType");
      }

      if (headNumber <= 0)
      {
        throw new ArgumentOutOfRangeException("headNumber", @"headNumber > 0");
      }

      // A null dirName is accepted, and path building treats it like an empty one. fileName may be
      // empty but not null.
      if (fileName == null)
      {
        throw new ArgumentNullException("fileName", @"fileName != null");
      }

      this.m_pathType = pathType;
      this.m_headNumber = headNumber;
      this.m_dirName = dirName;
      this.m_fileName = fileName;
    }

    /// <summary>
    /// Converts a type of path name string (@NC_MEMORY\1\DIR_NAME\FILE_NAME) into an instance of UdiNCPathSpecifier class.
    /// </summary>
    /// <param name="pathName">Path name string.</param>
    /// <returns>An instance of UdiNCPathSpecifier class.</returns>
    public static UdiNCPathSpecifier ConvertFilePath(string pathName)
    {
      if (string.IsNullOrEmpty(pathName))
      {
        throw new ArgumentException("pathName is null or empty.", "pathName");
      }

      // 分割数が "NC_MEMORY\1\SUBDIR\FILE" の 4 つか "NC_MEMORY\1\FILE" の 3 つ.
      int headNumber;
      // Both separators are accepted, even mixed. A trailing separator leaves an empty last token,
      // and that is what tells a directory from a file: "NC_MEMORY\1\" gives three tokens, the
      // last one empty.
      string[] tokens = pathName.Split(PathDelimiters);
      // int.TryParse accepts zero and negatives, so "NC_MEMORY\0\A" reaches the constructor and
      // throws instead of returning null.
      if ((tokens.Length < 3) ||
          (tokens.Length > 4) ||
          (tokens[0] != Device) ||
          !int.TryParse(tokens[1], out headNumber))
      {
        return null;
      }

      // ファイル名がなければエラー. サブディレクトリの有無をチェック.
      if (tokens.Length == 3)
      {
        if (string.IsNullOrEmpty(tokens[2]))
        {
          return null;
        }

        return new UdiNCPathSpecifier(UdiNCPathType.File, headNumber, "", tokens[2]);
      }
      else if (tokens.Length == 4)
      {
        if (string.IsNullOrEmpty(tokens[tokens.Length - 1]))
        {
          return null;
        }

        string dirName = tokens[2];
        string fileName = tokens[3];
        // An empty directory segment, as in "NC_MEMORY\1\\A", is rejected.
        if (!(string.IsNullOrEmpty(dirName)) &&
          !(string.IsNullOrEmpty(fileName)))
        {
          return new UdiNCPathSpecifier(UdiNCPathType.File, headNumber, dirName, fileName);
        }

        return null;
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// Converts a type of path name string (@NC_MEMORY\1\DIR_NAME) into an instance of UdiNCPathSpecifier class.
    /// </summary>
    /// <param name="pathName">Path name string.</param>
    /// <returns>An instance of UdiNCPathSpecifier class.</returns>
    public static UdiNCPathSpecifier ConvertDirectoryPath(string pathName)
    {
      if (string.IsNullOrEmpty(pathName))
      {
        throw new ArgumentException("pathName is null or empty.", "pathName");
      }

      // 分割数が "NC_MEMORY\1\SUBDIR\" の 4 つか "NC_MEMORY\1\" の 3 つ.
      int headNumber;
      string[] tokens = pathName.Split(PathDelimiters);
      if ((tokens.Length < 3) ||
          (tokens.Length > 4) ||
          (tokens[0] != Device) ||
          !int.TryParse(tokens[1], out headNumber))
      {
        return null;
      }

      if (tokens.Length == 3)
      {
        // NC_MEMORY\1 はルート.
        if (string.IsNullOrEmpty(tokens[2]))
        {
          // The trailing separator is required. "NC_MEMORY\1" splits into only two tokens and is
          // rejected above.
          return new UdiNCPathSpecifier(UdiNCPathType.RootDirectory, headNumber, string.Empty, string.Empty);
        }

        return null;
      }
      else if (tokens.Length == 4)
      {
        // ファイル名指定はエラー.
        if (string.IsNullOrEmpty(tokens[tokens.Length - 1]))
        {
          string dirName = tokens[2];
          if (!(string.IsNullOrEmpty(dirName)))
          {
            return new UdiNCPathSpecifier(UdiNCPathType.SubDirectory, headNumber, dirName, string.Empty);
          }

          return null;
        }

        return null;
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// Returns whether specified device name is valid or not.
    /// </summary>
    /// <param name="pathName">Path name string.</param>
    /// <returns>Whether is valid or not.</returns>
    public static bool IsValidDeviceName(string pathName)
    {
      if (pathName == null)
      {
        throw new ArgumentNullException("pathName");
      }

      // Only the backslash form counts here, compared case-sensitively, although the Convert
      // methods also accept '/'.
      if (pathName.StartsWith(Device + TypicalDelimiter, StringComparison.Ordinal))
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Rebuilds a full path name from the set parameters.
    /// </summary>
    /// <returns>Full path name.</returns>
    public string RebuildPathName()
    {
      // Backslashes are always written, so head 1, "SUB" and "A" give "NC_MEMORY\1\SUB\A".
      // Directory results end with a separator, so they parse back through ConvertDirectoryPath.
      StringBuilder pathName = new StringBuilder(Device);
      pathName.Append(TypicalDelimiter).Append(this.HeadNumber).Append(TypicalDelimiter);

      if (!string.IsNullOrEmpty(this.DirName))
      {
        pathName.Append(this.DirName).Append(TypicalDelimiter);
      }

      if (!string.IsNullOrEmpty(this.FileName))
      {
        pathName.Append(this.FileName);
      }

      return pathName.ToString();
    }

    /// <summary>
    /// Returns full path name of directory.
    /// </summary>
    /// <returns>Full path name of directory.</returns>
    public string GetDirectoryName()
    {
      // A file at the root gives "NC_MEMORY\1\" for head 1.
      StringBuilder pathName = new StringBuilder(Device);
      pathName.Append(TypicalDelimiter).Append(this.HeadNumber).Append(TypicalDelimiter);

      if (!string.IsNullOrEmpty(this.DirName))
      {
        pathName.Append(this.DirName).Append(TypicalDelimiter);
      }

      return pathName.ToString();
    }
  }
}
