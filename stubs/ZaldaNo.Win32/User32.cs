// Stand-in for the maker's ZaldaNo.Win32 library (ZaldaNo.Win32.User32), which can't be had:
// only the members that WindowMessage calls. There is no window system here: message names are
// registered in this process, a post to HWND_BROADCAST succeeds, and any other window does not exist.
using System;
using System.Collections.Generic;

namespace ZaldaNo.Win32.User32
{
    /// <summary>ウィンドウメッセージ (Windows の値)</summary>
    public static class WM
    {
        public const uint NULL = 0x0000;
        public const uint CREATE = 0x0001;
        public const uint DESTROY = 0x0002;
        public const uint MOVE = 0x0003;
        public const uint SIZE = 0x0005;
        public const uint ACTIVATE = 0x0006;
        public const uint SETFOCUS = 0x0007;
        public const uint KILLFOCUS = 0x0008;
        public const uint ENABLE = 0x000A;
        public const uint SETREDRAW = 0x000B;
        public const uint SETTEXT = 0x000C;
        public const uint GETTEXT = 0x000D;
        public const uint GETTEXTLENGTH = 0x000E;
        public const uint PAINT = 0x000F;
        public const uint CLOSE = 0x0010;
        public const uint QUERYENDSESSION = 0x0011;
        public const uint QUIT = 0x0012;
        public const uint QUERYOPEN = 0x0013;
        public const uint ERASEBKGND = 0x0014;
        public const uint SYSCOLORCHANGE = 0x0015;
        public const uint ENDSESSION = 0x0016;
        public const uint SYSTEMERROR = 0x0017;
        public const uint SHOWWINDOW = 0x0018;
        public const uint CTLCOLOR = 0x0019;
        public const uint WININICHANGE = 0x001A;
        public const uint SETTINGCHANGE = 0x001A;
        public const uint DEVMODECHANGE = 0x001B;
        public const uint ACTIVATEAPP = 0x001C;
        public const uint FONTCHANGE = 0x001D;
        public const uint TIMECHANGE = 0x001E;
        public const uint CANCELMODE = 0x001F;
        public const uint SETCURSOR = 0x0020;
        public const uint MOUSEACTIVATE = 0x0021;
        public const uint CHILDACTIVATE = 0x0022;
        public const uint QUEUESYNC = 0x0023;
        public const uint GETMINMAXINFO = 0x0024;
        public const uint PAINTICON = 0x0026;
        public const uint ICONERASEBKGND = 0x0027;
        public const uint NEXTDLGCTL = 0x0028;
        public const uint SPOOLERSTATUS = 0x002A;
        public const uint DRAWITEM = 0x002B;
        public const uint MEASUREITEM = 0x002C;
        public const uint DELETEITEM = 0x002D;
        public const uint VKEYTOITEM = 0x002E;
        public const uint CHARTOITEM = 0x002F;
        public const uint SETFONT = 0x0030;
        public const uint GETFONT = 0x0031;
        public const uint SETHOTKEY = 0x0032;
        public const uint GETHOTKEY = 0x0033;
        public const uint QUERYDRAGICON = 0x0037;
        public const uint COMPAREITEM = 0x0039;
        public const uint GETOBJECT = 0x003D;
        public const uint COMPACTING = 0x0041;
        public const uint COMMNOTIFY = 0x0044;
        public const uint WINDOWPOSCHANGING = 0x0046;
        public const uint WINDOWPOSCHANGED = 0x0047;
        public const uint POWER = 0x0048;
        public const uint COPYDATA = 0x004A;
        public const uint CANCELJOURNAL = 0x004B;
        public const uint NOTIFY = 0x004E;
        public const uint INPUTLANGCHANGEREQUEST = 0x0050;
        public const uint INPUTLANGCHANGE = 0x0051;
        public const uint TCARD = 0x0052;
        public const uint HELP = 0x0053;
        public const uint USERCHANGED = 0x0054;
        public const uint NOTIFYFORMAT = 0x0055;
        public const uint CONTEXTMENU = 0x007B;
        public const uint STYLECHANGING = 0x007C;
        public const uint STYLECHANGED = 0x007D;
        public const uint DISPLAYCHANGE = 0x007E;
        public const uint GETICON = 0x007F;
        public const uint SETICON = 0x0080;
        public const uint NCCREATE = 0x0081;
        public const uint NCDESTROY = 0x0082;
        public const uint NCCALCSIZE = 0x0083;
        public const uint NCHITTEST = 0x0084;
        public const uint NCPAINT = 0x0085;
        public const uint NCACTIVATE = 0x0086;
        public const uint GETDLGCODE = 0x0087;
        public const uint NCMOUSEMOVE = 0x00A0;
        public const uint NCLBUTTONDOWN = 0x00A1;
        public const uint NCLBUTTONUP = 0x00A2;
        public const uint NCLBUTTONDBLCLK = 0x00A3;
        public const uint NCRBUTTONDOWN = 0x00A4;
        public const uint NCRBUTTONUP = 0x00A5;
        public const uint NCRBUTTONDBLCLK = 0x00A6;
        public const uint NCMBUTTONDOWN = 0x00A7;
        public const uint NCMBUTTONUP = 0x00A8;
        public const uint NCMBUTTONDBLCLK = 0x00A9;
        public const uint NCXBUTTONDOWN = 0x00AB;
        public const uint NCXBUTTONUP = 0x00AC;
        public const uint NCXBUTTONDBLCLK = 0x00AD;
        public const uint INPUT_DEVICE_CHANGE = 0x00FE;
        public const uint INPUT = 0x00FF;
        public const uint KEYFIRST = 0x0100;
        public const uint KEYDOWN = 0x0100;
        public const uint KEYUP = 0x0101;
        public const uint CHAR = 0x0102;
        public const uint DEADCHAR = 0x0103;
        public const uint SYSKEYDOWN = 0x0104;
        public const uint SYSKEYUP = 0x0105;
        public const uint SYSCHAR = 0x0106;
        public const uint SYSDEADCHAR = 0x0107;
        public const uint UNICHAR = 0x0109;
        public const uint KEYLAST = 0x0109;
        public const uint IME_STARTCOMPOSITION = 0x010D;
        public const uint IME_ENDCOMPOSITION = 0x010E;
        public const uint IME_COMPOSITION = 0x010F;
        public const uint IME_KEYLAST = 0x010F;
        public const uint INITDIALOG = 0x0110;
        public const uint COMMAND = 0x0111;
        public const uint SYSCOMMAND = 0x0112;
        public const uint TIMER = 0x0113;
        public const uint HSCROLL = 0x0114;
        public const uint VSCROLL = 0x0115;
        public const uint INITMENU = 0x0116;
        public const uint INITMENUPOPUP = 0x0117;
        public const uint GESTURE = 0x0119;
        public const uint GESTURENOTIFY = 0x011A;
        public const uint MENUSELECT = 0x011F;
        public const uint MENUCHAR = 0x0120;
        public const uint ENTERIDLE = 0x0121;
        public const uint MENURBUTTONUP = 0x0122;
        public const uint MENUDRAG = 0x0123;
        public const uint MENUGETOBJECT = 0x0124;
        public const uint UNINITMENUPOPUP = 0x0125;
        public const uint MENUCOMMAND = 0x0126;
        public const uint CHANGEUISTATE = 0x0127;
        public const uint UPDATEUISTATE = 0x0128;
        public const uint QUERYUISTATE = 0x0129;
        public const uint CTLCOLORMSGBOX = 0x0132;
        public const uint CTLCOLOREDIT = 0x0133;
        public const uint CTLCOLORLISTBOX = 0x0134;
        public const uint CTLCOLORBTN = 0x0135;
        public const uint CTLCOLORDLG = 0x0136;
        public const uint CTLCOLORSCROLLBAR = 0x0137;
        public const uint CTLCOLORSTATIC = 0x0138;
        public const uint MOUSEFIRST = 0x0200;
        public const uint MOUSEMOVE = 0x0200;
        public const uint LBUTTONDOWN = 0x0201;
        public const uint LBUTTONUP = 0x0202;
        public const uint LBUTTONDBLCLK = 0x0203;
        public const uint RBUTTONDOWN = 0x0204;
        public const uint RBUTTONUP = 0x0205;
        public const uint RBUTTONDBLCLK = 0x0206;
        public const uint MBUTTONDOWN = 0x0207;
        public const uint MBUTTONUP = 0x0208;
        public const uint MBUTTONDBLCLK = 0x0209;
        public const uint MOUSEWHEEL = 0x020A;
        public const uint XBUTTONDOWN = 0x020B;
        public const uint XBUTTONUP = 0x020C;
        public const uint XBUTTONDBLCLK = 0x020D;
        public const uint MOUSEHWHEEL = 0x020E;
        public const uint MOUSELAST = 0x020E;
        public const uint PARENTNOTIFY = 0x0210;
        public const uint ENTERMENULOOP = 0x0211;
        public const uint EXITMENULOOP = 0x0212;
        public const uint NEXTMENU = 0x0213;
        public const uint SIZING = 0x0214;
        public const uint CAPTURECHANGED = 0x0215;
        public const uint MOVING = 0x0216;
        public const uint POWERBROADCAST = 0x0218;
        public const uint DEVICECHANGE = 0x0219;
        public const uint MDICREATE = 0x0220;
        public const uint MDIDESTROY = 0x0221;
        public const uint MDIACTIVATE = 0x0222;
        public const uint MDIRESTORE = 0x0223;
        public const uint MDINEXT = 0x0224;
        public const uint MDIMAXIMIZE = 0x0225;
        public const uint MDITILE = 0x0226;
        public const uint MDICASCADE = 0x0227;
        public const uint MDIICONARRANGE = 0x0228;
        public const uint MDIGETACTIVE = 0x0229;
        public const uint MDISETMENU = 0x0230;
        public const uint ENTERSIZEMOVE = 0x0231;
        public const uint EXITSIZEMOVE = 0x0232;
        public const uint DROPFILES = 0x0233;
        public const uint MDIREFRESHMENU = 0x0234;
        public const uint TOUCH = 0x0240;
        public const uint IME_SETCONTEXT = 0x0281;
        public const uint IME_NOTIFY = 0x0282;
        public const uint IME_CONTROL = 0x0283;
        public const uint IME_COMPOSITIONFULL = 0x0284;
        public const uint IME_SELECT = 0x0285;
        public const uint IME_CHAR = 0x0286;
        public const uint IME_REQUEST = 0x0288;
        public const uint IME_KEYDOWN = 0x0290;
        public const uint IME_KEYUP = 0x0291;
        public const uint NCMOUSEHOVER = 0x02A0;
        public const uint MOUSEHOVER = 0x02A1;
        public const uint NCMOUSELEAVE = 0x02A2;
        public const uint MOUSELEAVE = 0x02A3;
        public const uint WTSSESSION_CHANGE = 0x02B1;
        public const uint TABLET_DEFBASE = 0x02C0;
        public const uint TABLET_ADDED = 0x02C8;
        public const uint TABLET_DELETED = 0x02C9;
        public const uint TABLET_FLICK = 0x02CB;
        public const uint TABLET_QUERYSYSTEMGESTURESTATUS = 0x02CC;
        public const uint CUT = 0x0300;
        public const uint COPY = 0x0301;
        public const uint PASTE = 0x0302;
        public const uint CLEAR = 0x0303;
        public const uint UNDO = 0x0304;
        public const uint RENDERFORMAT = 0x0305;
        public const uint RENDERALLFORMATS = 0x0306;
        public const uint DESTROYCLIPBOARD = 0x0307;
        public const uint DRAWCLIPBOARD = 0x0308;
        public const uint PAINTCLIPBOARD = 0x0309;
        public const uint VSCROLLCLIPBOARD = 0x030A;
        public const uint SIZECLIPBOARD = 0x030B;
        public const uint ASKCBFORMATNAME = 0x030C;
        public const uint CHANGECBCHAIN = 0x030D;
        public const uint HSCROLLCLIPBOARD = 0x030E;
        public const uint QUERYNEWPALETTE = 0x030F;
        public const uint PALETTEISCHANGING = 0x0310;
        public const uint PALETTECHANGED = 0x0311;
        public const uint HOTKEY = 0x0312;
        public const uint PRINT = 0x0317;
        public const uint PRINTCLIENT = 0x0318;
        public const uint APPCOMMAND = 0x0319;
        public const uint THEMECHANGED = 0x031A;
        public const uint CLIPBOARDUPDATE = 0x031D;
        public const uint DWMCOMPOSITIONCHANGED = 0x031E;
        public const uint DWMNCRENDERINGCHANGED = 0x031F;
        public const uint DWMCOLORIZATIONCOLORCHANGED = 0x0320;
        public const uint DWMWINDOWMAXIMIZEDCHANGE = 0x0321;
        public const uint DWMSENDICONICTHUMBNAIL = 0x0323;
        public const uint DWMSENDICONICLIVEPREVIEWBITMAP = 0x0326;
        public const uint GETTITLEBARINFOEX = 0x033F;
        public const uint HANDHELDFIRST = 0x0358;
        public const uint HANDHELDLAST = 0x035F;
        public const uint PENWINFIRST = 0x0380;
        public const uint PENWINLAST = 0x038F;
        public const uint COALESCE_FIRST = 0x0390;
        public const uint COALESCE_LAST = 0x039F;
        public const uint DDE_FIRST = 0x03E0;
        public const uint DDE_INITIATE = 0x03E0;
        public const uint DDE_TERMINATE = 0x03E1;
        public const uint DDE_ADVISE = 0x03E2;
        public const uint DDE_UNADVISE = 0x03E3;
        public const uint DDE_ACK = 0x03E4;
        public const uint DDE_DATA = 0x03E5;
        public const uint DDE_REQUEST = 0x03E6;
        public const uint DDE_POKE = 0x03E7;
        public const uint DDE_EXECUTE = 0x03E8;
        public const uint USER = 0x0400;
        public const uint CHOOSEFONT_GETLOGFONT = 0x0401;
        public const uint APP = 0x8000;
        public const uint RASDIALEVENT = 0xCCCD;
    }

    /// <summary>SendMessageTimeout のフラグ</summary>
    public static class SMTO
    {
        public const uint NORMAL = 0x0000;
    }

    public static class Win32Message
    {
        private static readonly IntPtr HWND_BROADCAST = new IntPtr(0xffff);
        private static readonly Dictionary<string, uint> s_registered = new Dictionary<string, uint>(StringComparer.OrdinalIgnoreCase);

        /// <summary>名前ごとに一意のメッセージ ID (0xC000 から) を返します。同じ名前には同じ ID を返します。</summary>
        public static uint RegisterWindowMessage(string msg)
        {
            // In this stub the IDs live only in this process and follow registration order: the
            // first name gets 0xC000, the second 0xC001, and so on, with no upper limit. In
            // Windows, RegisterWindowMessage gives an ID from 0xC000 to 0xFFFF that every process
            // shares for the same name. Names are matched without regard to case in both.
            lock (s_registered)
            {
                uint id;
                if (!s_registered.TryGetValue(msg, out id))
                {
                    id = 0xC000 + (uint)s_registered.Count;
                    s_registered.Add(msg, id);
                }
                return id;
            }
        }

        public static bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
        {
            // The message and both parameters are ignored. A post to HWND_BROADCAST reports
            // success without reaching any window, and any other handle fails. In Windows,
            // PostMessage delivers the message and succeeds for any valid window.
            return hWnd == HWND_BROADCAST;
        }

        public static IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
        {
            // This stub always returns zero and sends nothing. In Windows, SendMessage returns the
            // value that the receiving window procedure produced.
            return IntPtr.Zero;
        }

        public static bool SendMessageTimeout(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam, uint flags, TimeSpan timeout, out IntPtr result)
        {
            // The flags and timeout are ignored and the call returns at once. Result is always
            // zero, and only HWND_BROADCAST reports success. In Windows, SendMessageTimeout waits
            // up to the timeout and returns the window procedure's result in its out value.
            result = IntPtr.Zero;
            return hWnd == HWND_BROADCAST;
        }
    }
}
