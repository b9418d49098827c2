/*
 * Distinguishes an NC path that names a file, the root directory or a subdirectory.
 */
namespace ZaldaNo.Udi.Protocol
{
    public enum UdiNCPathType
    {
        File = 0,
        RootDirectory = 1,
        SubDirectory = 2,
    }
}
