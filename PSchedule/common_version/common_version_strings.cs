namespace common_version
{
	/// <summary>
	/// These are const, so their values are compiled into each referencing assembly; after a
	/// change, every assembly using them must be rebuilt to pick it up.
	/// </summary>
	class version_strings
	{
    /// <summary>
    /// The version
    /// </summary>
    public const string version = "12.0.1.858";
    /// <summary>
    /// The copyright
    /// </summary>
    public const string copyright = "Copyright © 1994-2025 Brightline Software Inc., All Rights Reserved.";
    /// <summary>
    /// The companyname
    /// </summary>
    public const string companyname = "Brightline Software, Inc.";
    /// <summary>
    /// The appname
    /// </summary>
    public const string appname = "Brightline DNC";
    /// <summary>
    /// The appshortname
    /// </summary>
    public const string appshortname = "PDNC";
    /// <summary>
    /// The dllname
    /// </summary>
    public const string dllname = "PSchedule DLL";
    /// <summary>
    /// The dlldescription
    /// </summary>
    public const string dlldescription = "PSchedule Dynamic Link Library";
	}
}
