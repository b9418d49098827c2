namespace ZaldaNo.Udi
{
    using System.Collections.Generic;

    /// <summary>
    /// UDI Parameter ID Enumeration
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.TextTemplating", "11.0.0.0")]
    public static partial class UdiParameterID
    {
    private static Dictionary<int, UdiMessageInfo> s_parameterIDToMessageMap;
    
    /// <summary>
    /// Read-only dictionary mapping ParameterID to UdiMessageInfo
    /// </summary>
    public static IReadOnlyDictionary<int, UdiMessageInfo> ParameterIDToMessageMap => s_parameterIDToMessageMap;
    
    static UdiParameterID()
    {
        s_parameterIDToMessageMap = new Dictionary<int, UdiMessageInfo>();
        Add(nameof(VERSION), VERSION, null);
        Add(nameof(FREE_CONST), FREE_CONST, typeof(string));
        Add(nameof(FREE_STRING), FREE_STRING, typeof(string));
        Add(nameof(FREE_DBL), FREE_DBL, typeof(double));
        Add(nameof(FREE_INT), FREE_INT, typeof(int));
        Add(nameof(DIR_READ), DIR_READ, typeof(string));
        Add(nameof(RECV_FILE), RECV_FILE, typeof(byte[]));
        Add(nameof(TRANS_FILE), TRANS_FILE, typeof(byte[]));
        Add(nameof(GET_ALL_TOOLS), GET_ALL_TOOLS, null);
        Add(nameof(GET_TOOL), GET_TOOL, null);
        Add(nameof(CREATE_T_LIST), CREATE_T_LIST, null);
        Add(nameof(SEND_JOB), SEND_JOB, null);
        Add(nameof(ALARMS), ALARMS, null);
        Add(nameof(UNREG_HOT), UNREG_HOT, null);
        Add(nameof(GET_TOOL_DATA), GET_TOOL_DATA, null);
        Add(nameof(GET_EDGE_DATA), GET_EDGE_DATA, null);
        Add(nameof(GET_MULTI_TOOL), GET_MULTI_TOOL, null);
        Add(nameof(ALIVE), ALIVE, null);
        Add(nameof(GET_LANG), GET_LANG, null);
        Add(nameof(GET_TOGGLE_LANG), GET_TOGGLE_LANG, null);
        Add(nameof(GET_TABLE_HEADERS), GET_TABLE_HEADERS, null);
        Add(nameof(GET_SETUP_PATH), GET_SETUP_PATH, null);
        Add(nameof(UDI_DISCOVERY), UDI_DISCOVERY, null);
    }
    
    private static void Add(string name, int id, System.Type valueType)
    {
        var index = new UdiIndexInfo[UdiDefinitions.NumberOfIndex];
        for (int i = 0; i < index.Length; i++)
        {
            index[i] = new UdiIndexInfo("Index" + (i + 1), null, null);
        }
        s_parameterIDToMessageMap.Add(id, new UdiMessageInfo(name, id, valueType, index));
    }
    
    // Constant definitions
    public const int VERSION = 1;
    public const int FREE_CONST = 2;
    public const int FREE_STRING = 3;
    public const int FREE_DBL = 4;
    public const int FREE_INT = 5;
    public const int DIR_READ = 10;
    public const int RECV_FILE = 11;
    public const int TRANS_FILE = 12;
    public const int GET_ALL_TOOLS = 13;
    public const int GET_TOOL = 14;
    public const int CREATE_T_LIST = 15;
    public const int SEND_JOB = 16;
    public const int ALARMS = 17;
    public const int UNREG_HOT = 18;
    public const int GET_TOOL_DATA = 19;
    public const int GET_EDGE_DATA = 20;
    public const int GET_MULTI_TOOL = 21;
    public const int ALIVE = 30;
    public const int GET_LANG = 31;
    public const int GET_TOGGLE_LANG = 32;
    public const int GET_TABLE_HEADERS = 33;
    public const int GET_SETUP_PATH = 34;
    public const int UDI_DISCOVERY = 35;
    public const int VER_DB = 0;
    public const int VER_MAIN = 3;
    public const int VER_SUB = 5;
    public const int VER_FIX = 1;
        
    }
}
