/*
 * Sends, posts and broadcasts window messages given either as numbers or as names, with an
 * optional timeout on sends, by forwarding every call to Win32Message. Each overload that takes a
 * string first looks the name up in a fixed table of system message names through
 * TranslateSystemReservedMessage. When that lookup yields WM.NULL, it registers the string as a
 * new message through RegisterWindowMessage, then forwards the number exactly as its numeric twin
 * would. Shorter overloads fill in IntPtr.Zero for wParam and lParam, SMTO.NORMAL for the mode and
 * a discarded local for the send result. The only shared state is the name table, which is built
 * once when the type is initialized and which nothing here changes afterwards.
 */
using ZaldaNo.Win32.User32;
using System;
using System.Collections.Generic;

namespace ZaldaNo.Utilities
{
    /// <summary>
    /// Overloads come in pairs inside each region: a numeric one, and a string one with the same
    /// remaining parameters. The string one differs only in resolving the name before the identical
    /// forwarding call, so a change to one member of a pair has to be mirrored in the other to keep
    /// the two spellings interchangeable.
    /// </summary>
    public static class WindowMessage
    {
        /// <summary>
        /// 指定した文字列を Window メッセージとして定義し、一意の メッセージ値の整数を取得する
        /// </summary>
        public static uint RegisterWindowMessage(string msg)
        {
            // A null name returns WM.NULL without calling Win32Message, so a caller can compare
            // the result with WM.NULL to see that nothing was registered.
            if (msg == null)
            {
                return WM.NULL;
            }

            // This method does no table lookup of its own and passes any non-null string through
            // unchanged; the string overloads below do the lookup first through
            // TranslateSystemReservedMessage and only then call this.
            return Win32Message.RegisterWindowMessage(msg);
        }

        #region PostMessage
        #region PostMessage

        /// <summary>
        /// Posts with both wParam and lParam set to IntPtr.Zero. The Boolean is whatever
        /// Win32Message.PostMessage returns; nothing here checks it or retries.
        /// </summary>
        public static Boolean PostMessage(IntPtr hWnd, UInt32 msg)
        {
            return Win32Message.PostMessage(hWnd, msg, IntPtr.Zero, IntPtr.Zero);
        }

        public static Boolean PostMessage(IntPtr hWnd, String strMsg)
        {
            // Names are resolved before posting. For example, "WM_CLOSE" is a table key and
            // resolves to WM.CLOSE, so nothing is registered. A name such as "Sample_Refresh" is
            // not in the table, comes back as WM.NULL and is registered just below.
            UInt32 msg = TranslateSystemReservedMessage(strMsg);
            // WM.NULL is the lookup's not-found signal, so only names missing from the table reach
            // registration.
            if (msg == WM.NULL)
            {
                msg = RegisterWindowMessage(strMsg);
            }
            // The handle and message go out with zero parameters, matching the numeric
            // two-argument overload above.
            return Win32Message.PostMessage(hWnd, msg, IntPtr.Zero, IntPtr.Zero);
        }
        #endregion

        #region PostMessage

        /// <summary>
        /// Plain pass-through; every PostMessage overload ends in this same
        /// Win32Message.PostMessage call, with the arguments in the same order.
        /// </summary>
        public static Boolean PostMessage(IntPtr hWnd, UInt32 msg, IntPtr wParam, IntPtr lParam)
        {
            return Win32Message.PostMessage(hWnd, msg, wParam, lParam);
        }

        /// <summary>
        /// Same resolve-then-register sequence as the two-argument string overload, with the
        /// caller's wParam and lParam forwarded untouched.
        /// </summary>
        public static Boolean PostMessage(IntPtr hWnd, String strMsg, IntPtr wParam, IntPtr lParam)
        {
            UInt32 msg = TranslateSystemReservedMessage(strMsg);
            if (msg == WM.NULL)
            {
                msg = RegisterWindowMessage(strMsg);
            }
            // The resolved number replaces the string; wParam and lParam are not inspected or
            // converted on the way.
            return Win32Message.PostMessage(hWnd, msg, wParam, lParam);
        }
        #endregion
        #endregion



        #region PostBroadcastMessage
        #region PostBroadcastMessage

        /// <summary>
        /// In Win32, 0xffff as a window handle is HWND_BROADCAST, so the message is posted to
        /// top-level windows rather than to one window. The numeric broadcast overloads write the
        /// literal inline, while the string ones name it through a local; both build the same
        /// handle.
        /// </summary>
        public static Boolean PostBroadcastMessage(UInt32 msg)
        {
            // IntPtr.Zero is used for both parameters, as in the one-argument PostMessage.
            return Win32Message.PostMessage(new IntPtr(0xffff), msg, IntPtr.Zero, IntPtr.Zero);
        }

        public static Boolean PostBroadcastMessage(String strMsg)
        {
            // The Int32 value goes through the IntPtr(Int32) constructor below, which produces the
            // same handle as new IntPtr(0xffff) in the numeric broadcast overloads.
            Int32 HWND_BROADCAST = 0xffff;
            // The name is resolved in the sending process only. A receiving window has to obtain
            // the same number on its side to recognise a registered message, because only the
            // number travels with the post.
            UInt32 msg = TranslateSystemReservedMessage(strMsg);
            if (msg == WM.NULL)
            {
                msg = RegisterWindowMessage(strMsg);
            }
            // Posts the resolved number to the broadcast handle with zero parameters.
            return Win32Message.PostMessage(new IntPtr(HWND_BROADCAST), msg, IntPtr.Zero, IntPtr.Zero);
        }
        #endregion

        #region PostBroadcastMessage

        /// <summary>
        /// Same broadcast handle as the one-argument form, but wParam and lParam come from the
        /// caller.
        /// </summary>
        public static Boolean PostBroadcastMessage(UInt32 msg, IntPtr wParam, IntPtr lParam)
        {
            return Win32Message.PostMessage(new IntPtr(0xffff), msg, wParam, lParam);
        }

        public static Boolean PostBroadcastMessage(String strMsg, IntPtr wParam, IntPtr lParam)
        {
            // Kept as a local, as in the other string broadcast overload; changing the broadcast
            // target means editing all four broadcast methods, since the numeric ones use the
            // literal directly.
            Int32 HWND_BROADCAST = 0xffff;
            UInt32 msg = TranslateSystemReservedMessage(strMsg);
            if (msg == WM.NULL)
            {
                msg = RegisterWindowMessage(strMsg);
            }

            // Forwarded through PostMessage rather than SendMessage, like every broadcast overload
            // here.
            return Win32Message.PostMessage(new IntPtr(HWND_BROADCAST), msg, wParam, lParam);
        }
        #endregion
        #endregion



        #region SendMessage
        #region SendMessage

        /// <summary>
        /// Unlike PostMessage, this returns the IntPtr that Win32Message.SendMessage gives back, so
        /// the caller gets the message's own result value instead of a success flag; both
        /// parameters are zero.
        /// </summary>
        public static IntPtr SendMessage(IntPtr hWnd, UInt32 msg)
        {
            return Win32Message.SendMessage(hWnd, msg, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Resolves the name and registers it if it is unknown, then sends it with zero parameters;
        /// the returned IntPtr is passed back unchanged.
        /// </summary>
        public static IntPtr SendMessage(IntPtr hWnd, String strMsg)
        {
            UInt32 msg = TranslateSystemReservedMessage(strMsg);
            if (msg == WM.NULL)
            {
                msg = RegisterWindowMessage(strMsg);
            }
            return Win32Message.SendMessage(hWnd, msg, IntPtr.Zero, IntPtr.Zero);
        }
        #endregion

        #region SendMessage

        /// <summary>
        /// Pass-through to Win32Message.SendMessage with the caller's parameters. Every SendMessage
        /// overload reaches this same call.
        /// </summary>
        public static IntPtr SendMessage(IntPtr hWnd, UInt32 msg, IntPtr wParam, IntPtr lParam)
        {
            return Win32Message.SendMessage(hWnd, msg, wParam, lParam);
        }

        /// <summary>
        /// The resolution step is identical to the posting overloads. The same string therefore
        /// maps to the same table value whether it is posted or sent, and unknown names go through
        /// RegisterWindowMessage in both cases.
        /// </summary>
        public static IntPtr SendMessage(IntPtr hWnd, String strMsg, IntPtr wParam, IntPtr lParam)
        {
            UInt32 msg = TranslateSystemReservedMessage(strMsg);
            if (msg == WM.NULL)
            {
                msg = RegisterWindowMessage(strMsg);
            }
            return Win32Message.SendMessage(hWnd, msg, wParam, lParam);
        }
        #endregion
        #endregion



        #region SendMessageTimeout
        #region SendMessageTimeout

        /// <summary>
        /// The shortest timeout form: zero wParam and lParam, SMTO.NORMAL as the mode, and the send
        /// result written into a local that is then dropped, so only the Boolean outcome reaches
        /// the caller.
        /// </summary>
        public static Boolean SendMessageTimeout(IntPtr hWnd, UInt32 msg, TimeSpan timeout)
        {
            // This local exists only to satisfy the out parameter of
            // Win32Message.SendMessageTimeout; its value is never read.
            IntPtr answer;
            return Win32Message.SendMessageTimeout(hWnd, msg, IntPtr.Zero, IntPtr.Zero, SMTO.NORMAL, timeout, out answer);
        }

        /// <summary>
        /// Resolves the name as the other string overloads do, then applies the same defaults as
        /// the numeric overload above.
        /// </summary>
        public static Boolean SendMessageTimeout(IntPtr hWnd, String strMsg, TimeSpan timeout)
        {
            UInt32 msg = TranslateSystemReservedMessage(strMsg);
            if (msg == WM.NULL)
            {
                msg = RegisterWindowMessage(strMsg);
            }
            IntPtr answer;
            return Win32Message.SendMessageTimeout(hWnd, msg, IntPtr.Zero, IntPtr.Zero, SMTO.NORMAL, timeout, out answer);
        }
        #endregion

        #region SendMessageTimeout

        /// <summary>
        /// Like the overload without result, except the send result is handed back. Because it is
        /// an out argument, result is assigned by the callee on every normal return, whatever the
        /// Boolean says.
        /// </summary>
        public static Boolean SendMessageTimeout(IntPtr hWnd, UInt32 msg, TimeSpan timeout, out IntPtr result)
        {
            return Win32Message.SendMessageTimeout(hWnd, msg, IntPtr.Zero, IntPtr.Zero, SMTO.NORMAL, timeout, out result);
        }

        /// <summary>
        /// Resolution happens before the timed send starts, so any time spent registering a name is
        /// not counted against timeout.
        /// </summary>
        public static Boolean SendMessageTimeout(IntPtr hWnd, String strMsg, TimeSpan timeout, out IntPtr result)
        {
            UInt32 msg = TranslateSystemReservedMessage(strMsg);

            if (msg == WM.NULL)
            {
                msg = RegisterWindowMessage(strMsg);
            }
            return Win32Message.SendMessageTimeout(hWnd, msg, IntPtr.Zero, IntPtr.Zero, SMTO.NORMAL, timeout, out result);
        }
        #endregion

        #region SendMessageTimeout

        /// <summary>
        /// mode travels as a raw UInt32, so whatever combination of SMTO flags the caller builds is
        /// forwarded without checks; this form replaces only the SMTO.NORMAL default.
        /// </summary>
        public static Boolean SendMessageTimeout(IntPtr hWnd, UInt32 msg, UInt32 mode, TimeSpan timeout)
        {
            IntPtr answer;
            return Win32Message.SendMessageTimeout(hWnd, msg, IntPtr.Zero, IntPtr.Zero, mode, timeout, out answer);
        }

        /// <summary>
        /// String form of the caller-supplied-mode overload. The result is discarded into a local,
        /// as in the numeric twin.
        /// </summary>
        public static Boolean SendMessageTimeout(IntPtr hWnd, String strMsg, UInt32 mode, TimeSpan timeout)
        {
            UInt32 msg = TranslateSystemReservedMessage(strMsg);
            if (msg == WM.NULL)
            {
                msg = RegisterWindowMessage(strMsg);
            }
            IntPtr answer;
            return Win32Message.SendMessageTimeout(hWnd, msg, IntPtr.Zero, IntPtr.Zero, mode, timeout, out answer);
        }
        #endregion

        #region SendMessageTimeout

        /// <summary>
        /// Caller-supplied mode plus the send result, with wParam and lParam still fixed at
        /// IntPtr.Zero.
        /// </summary>
        public static Boolean SendMessageTimeout(IntPtr hWnd, UInt32 msg, UInt32 mode, TimeSpan timeout, out IntPtr result)
        {
            return Win32Message.SendMessageTimeout(hWnd, msg, IntPtr.Zero, IntPtr.Zero, mode, timeout, out result);
        }

        /// <summary>
        /// Same steps as its numeric twin once the name has become a number.
        /// </summary>
        public static Boolean SendMessageTimeout(IntPtr hWnd, String strMsg, UInt32 mode, TimeSpan timeout, out IntPtr result)
        {
            UInt32 msg = TranslateSystemReservedMessage(strMsg);

            if (msg == WM.NULL)
            {
                msg = RegisterWindowMessage(strMsg);
            }
            return Win32Message.SendMessageTimeout(hWnd, msg, IntPtr.Zero, IntPtr.Zero, mode, timeout, out result);
        }
        #endregion

        #region SendMessageTimeout

        /// <summary>
        /// Caller-supplied wParam and lParam with SMTO.NORMAL and a dropped result; this is the
        /// first timeout form that carries message parameters.
        /// </summary>
        public static Boolean SendMessageTimeout(IntPtr hWnd, UInt32 msg, IntPtr wParam, IntPtr lParam, TimeSpan timeout)
        {
            IntPtr answer;
            return Win32Message.SendMessageTimeout(hWnd, msg, wParam, lParam, SMTO.NORMAL, timeout, out answer);
        }

        /// <summary>
        /// Resolves, registers if unknown, then forwards the caller's parameters with SMTO.NORMAL.
        /// </summary>
        public static Boolean SendMessageTimeout(IntPtr hWnd, String strMsg, IntPtr wParam, IntPtr lParam, TimeSpan timeout)
        {
            UInt32 msg = TranslateSystemReservedMessage(strMsg);

            if (msg == WM.NULL)
            {
                msg = RegisterWindowMessage(strMsg);
            }
            IntPtr answer;
            return Win32Message.SendMessageTimeout(hWnd, msg, wParam, lParam, SMTO.NORMAL, timeout, out answer);
        }
        #endregion

        #region SendMessageTimeout

        /// <summary>
        /// Returns the send result through result while keeping SMTO.NORMAL as the mode.
        /// </summary>
        public static Boolean SendMessageTimeout(IntPtr hWnd, UInt32 msg, IntPtr wParam, IntPtr lParam, TimeSpan timeout, out IntPtr result)
        {
            return Win32Message.SendMessageTimeout(hWnd, msg, wParam, lParam, SMTO.NORMAL, timeout, out result);
        }

        /// <summary>
        /// Identical to its numeric twin after name resolution.
        /// </summary>
        public static Boolean SendMessageTimeout(IntPtr hWnd, String strMsg, IntPtr wParam, IntPtr lParam, TimeSpan timeout, out IntPtr result)
        {
            UInt32 msg = TranslateSystemReservedMessage(strMsg);
            if (msg == WM.NULL)
            {
                msg = RegisterWindowMessage(strMsg);
            }
            return Win32Message.SendMessageTimeout(hWnd, msg, wParam, lParam, SMTO.NORMAL, timeout, out result);
        }
        #endregion

        #region SendMessageTimeout

        /// <summary>
        /// Parameters and mode come from the caller, and only the result is discarded.
        /// </summary>
        public static Boolean SendMessageTimeout(IntPtr hWnd, UInt32 msg, IntPtr wParam, IntPtr lParam, UInt32 mode, TimeSpan timeout)
        {
            IntPtr answer;
            return Win32Message.SendMessageTimeout(hWnd, msg, wParam, lParam, mode, timeout, out answer);
        }

        /// <summary>
        /// String form of the overload above; the local answer is dropped after the call.
        /// </summary>
        public static Boolean SendMessageTimeout(IntPtr hWnd, String strMsg, IntPtr wParam, IntPtr lParam, UInt32 mode, TimeSpan timeout)
        {
            UInt32 msg = TranslateSystemReservedMessage(strMsg);
            if (msg == WM.NULL)
            {
                msg = RegisterWindowMessage(strMsg);
            }
            IntPtr answer;
            return Win32Message.SendMessageTimeout(hWnd, msg, wParam, lParam, mode, timeout, out answer);
        }
        #endregion

        #region SendMessageTimeout

        /// <summary>
        /// The full form, with nothing defaulted. Every SendMessageTimeout overload reduces to this
        /// same seven-argument Win32Message call and differs only in which arguments are filled
        /// with IntPtr.Zero, SMTO.NORMAL or a discarded local.
        /// </summary>
        public static Boolean SendMessageTimeout(IntPtr hWnd, UInt32 msg, IntPtr wParam, IntPtr lParam, UInt32 mode, TimeSpan timeout, out IntPtr result)
        {
            return Win32Message.SendMessageTimeout(hWnd, msg, wParam, lParam, mode, timeout, out result);
        }

        /// <summary>
        /// Full form taking a name: the number from the table or from registration replaces strMsg,
        /// and everything else is forwarded as given.
        /// </summary>
        public static Boolean SendMessageTimeout(IntPtr hWnd, String strMsg, IntPtr wParam, IntPtr lParam, UInt32 mode, TimeSpan timeout, out IntPtr result)
        {
            UInt32 msg = TranslateSystemReservedMessage(strMsg);
            if (msg == WM.NULL)
            {
                msg = RegisterWindowMessage(strMsg);
            }
            return Win32Message.SendMessageTimeout(hWnd, msg, wParam, lParam, mode, timeout, out result);
        }
        #endregion
        #endregion


        #region System reserved messages
        /// <summary>
        /// Maps exact constant names, including the WM_ prefix, to WM values. Keys use the default
        /// case-sensitive ordinal comparison, so "wm_close" or "CLOSE" are not found, and the
        /// string overloads would register them as new messages. Adding a key that is already
        /// present makes the initializer throw ArgumentException while the type is initialized,
        /// which shows up as TypeInitializationException on first use of any member.
        /// </summary>
        private static Dictionary<String, UInt32> s_systemReservedMessageDictionary = new Dictionary<string, uint>()
        {
            {"WM_NULL", WM.NULL},
            {"WM_CREATE", WM.CREATE},
            {"WM_DESTROY", WM.DESTROY},
           {"WM_MOVE", WM.MOVE},
            {"WM_SIZE", WM.SIZE},
            {"WM_ACTIVATE", WM.ACTIVATE},
            {"WM_SETFOCUS", WM.SETFOCUS},
           {"WM_KILLFOCUS", WM.KILLFOCUS},
            {"WM_ENABLE", WM.ENABLE},
            {"WM_SETREDRAW", WM.SETREDRAW},
            {"WM_SETTEXT", WM.SETTEXT},
            {"WM_GETTEXT", WM.GETTEXT},
           {"WM_GETTEXTLENGTH", WM.GETTEXTLENGTH},
            {"WM_PAINT", WM.PAINT},
            {"WM_CLOSE", WM.CLOSE},
            {"WM_QUERYENDSESSION", WM.QUERYENDSESSION},
           {"WM_QUIT", WM.QUIT},
            {"WM_QUERYOPEN", WM.QUERYOPEN},
            {"WM_ERASEBKGND", WM.ERASEBKGND},
            {"WM_SYSCOLORCHANGE", WM.SYSCOLORCHANGE},
            {"WM_ENDSESSION", WM.ENDSESSION},
            {"WM_SYSTEMERROR", WM.SYSTEMERROR},
            {"WM_SHOWWINDOW", WM.SHOWWINDOW},
            {"WM_CTLCOLOR", WM.CTLCOLOR},
            {"WM_WININICHANGE", WM.WININICHANGE},
           {"WM_SETTINGCHANGE", WM.SETTINGCHANGE},
            {"WM_DEVMODECHANGE", WM.DEVMODECHANGE},
            {"WM_ACTIVATEAPP", WM.ACTIVATEAPP},
            {"WM_FONTCHANGE", WM.FONTCHANGE},
            {"WM_TIMECHANGE", WM.TIMECHANGE},
            {"WM_CANCELMODE", WM.CANCELMODE},
            {"WM_SETCURSOR", WM.SETCURSOR},
            {"WM_MOUSEACTIVATE", WM.MOUSEACTIVATE},
            {"WM_CHILDACTIVATE", WM.CHILDACTIVATE},
            {"WM_QUEUESYNC", WM.QUEUESYNC},
            {"WM_GETMINMAXINFO", WM.GETMINMAXINFO},

           {"WM_PAINTICON", WM.PAINTICON},
            {"WM_ICONERASEBKGND", WM.ICONERASEBKGND},
            {"WM_NEXTDLGCTL", WM.NEXTDLGCTL},
            {"WM_SPOOLERSTATUS", WM.SPOOLERSTATUS},
           {"WM_DRAWITEM", WM.DRAWITEM},
            {"WM_MEASUREITEM", WM.MEASUREITEM},
            {"WM_DELETEITEM", WM.DELETEITEM},
            {"WM_VKEYTOITEM", WM.VKEYTOITEM},
            {"WM_CHARTOITEM", WM.CHARTOITEM},
            {"WM_SETFONT", WM.SETFONT},
            {"WM_GETFONT", WM.GETFONT},
            {"WM_SETHOTKEY", WM.SETHOTKEY},
           {"WM_GETHOTKEY", WM.GETHOTKEY},
            {"WM_QUERYDRAGICON", WM.QUERYDRAGICON},
            {"WM_COMPAREITEM", WM.COMPAREITEM},
            {"WM_GETOBJECT", WM.GETOBJECT},
            {"WM_COMPACTING", WM.COMPACTING},
            {"WM_COMMNOTIFY", WM.COMMNOTIFY},
            {"WM_WINDOWPOSCHANGING", WM.WINDOWPOSCHANGING},
            {"WM_WINDOWPOSCHANGED", WM.WINDOWPOSCHANGED},
            {"WM_POWER", WM.POWER},
            {"WM_COPYDATA", WM.COPYDATA},
            {"WM_CANCELJOURNAL", WM.CANCELJOURNAL},
            {"WM_NOTIFY", WM.NOTIFY},
            {"WM_INPUTLANGCHANGEREQUEST", WM.INPUTLANGCHANGEREQUEST},
            {"WM_INPUTLANGCHANGE", WM.INPUTLANGCHANGE},
            {"WM_TCARD", WM.TCARD},
            {"WM_HELP", WM.HELP},
            {"WM_USERCHANGED", WM.USERCHANGED},
            {"WM_NOTIFYFORMAT", WM.NOTIFYFORMAT},
            {"WM_CONTEXTMENU", WM.CONTEXTMENU},
            {"WM_STYLECHANGING", WM.STYLECHANGING},
            {"WM_STYLECHANGED", WM.STYLECHANGED},
            {"WM_DISPLAYCHANGE", WM.DISPLAYCHANGE},
            {"WM_GETICON", WM.GETICON},
            {"WM_SETICON", WM.SETICON},
            {"WM_NCCREATE", WM.NCCREATE},
            {"WM_NCDESTROY", WM.NCDESTROY},
            {"WM_NCCALCSIZE", WM.NCCALCSIZE},
            {"WM_NCHITTEST", WM.NCHITTEST},
           {"WM_NCPAINT", WM.NCPAINT},
            {"WM_NCACTIVATE", WM.NCACTIVATE},
            {"WM_GETDLGCODE", WM.GETDLGCODE},
            {"WM_NCMOUSEMOVE", WM.NCMOUSEMOVE},
            {"WM_NCLBUTTONDOWN", WM.NCLBUTTONDOWN},
            {"WM_NCLBUTTONUP", WM.NCLBUTTONUP},
            {"WM_NCLBUTTONDBLCLK", WM.NCLBUTTONDBLCLK},
            {"WM_NCRBUTTONDOWN", WM.NCRBUTTONDOWN},
            {"WM_NCRBUTTONUP", WM.NCRBUTTONUP},
            {"WM_NCRBUTTONDBLCLK", WM.NCRBUTTONDBLCLK},
            {"WM_NCMBUTTONDOWN", WM.NCMBUTTONDOWN},
            {"WM_NCMBUTTONUP", WM.NCMBUTTONUP},
            {"WM_NCMBUTTONDBLCLK", WM.NCMBUTTONDBLCLK},
            {"WM_NCXBUTTONDOWN", WM.NCXBUTTONDOWN},
            {"WM_NCXBUTTONUP", WM.NCXBUTTONUP},
            {"WM_NCXBUTTONDBLCLK", WM.NCXBUTTONDBLCLK},
            {"WM_INPUT_DEVICE_CHANGE", WM.INPUT_DEVICE_CHANGE},
            {"WM_INPUT", WM.INPUT},

           {"WM_KEYFIRST", WM.KEYFIRST},
            {"WM_KEYDOWN", WM.KEYDOWN},
            {"WM_KEYUP", WM.KEYUP},
            {"WM_CHAR", WM.CHAR},
            {"WM_DEADCHAR", WM.DEADCHAR},
            {"WM_SYSKEYDOWN", WM.SYSKEYDOWN},
            {"WM_SYSKEYUP", WM.SYSKEYUP},
            {"WM_SYSCHAR", WM.SYSCHAR},
            {"WM_SYSDEADCHAR", WM.SYSDEADCHAR},
            {"WM_UNICHAR", WM.UNICHAR},
           {"WM_KEYLAST", WM.KEYLAST},
            {"WM_INITDIALOG", WM.INITDIALOG},
            {"WM_COMMAND", WM.COMMAND},
            {"WM_SYSCOMMAND", WM.SYSCOMMAND},
            {"WM_TIMER", WM.TIMER},
            {"WM_HSCROLL", WM.HSCROLL},
            {"WM_VSCROLL", WM.VSCROLL},
            {"WM_INITMENU", WM.INITMENU},
           {"WM_INITMENUPOPUP", WM.INITMENUPOPUP},
            {"WM_GESTURE", WM.GESTURE},
            {"WM_GESTURENOTIFY", WM.GESTURENOTIFY},
            {"WM_MENUSELECT", WM.MENUSELECT},
           {"WM_MENUCHAR", WM.MENUCHAR},
           {"WM_ENTERIDLE", WM.ENTERIDLE},
            {"WM_MENURBUTTONUP", WM.MENURBUTTONUP},
            {"WM_MENUDRAG", WM.MENUDRAG},
           {"WM_MENUGETOBJECT", WM.MENUGETOBJECT},
            {"WM_UNINITMENUPOPUP", WM.UNINITMENUPOPUP},
           {"WM_MENUCOMMAND", WM.MENUCOMMAND},
            {"WM_CHANGEUISTATE", WM.CHANGEUISTATE},
            {"WM_UPDATEUISTATE", WM.UPDATEUISTATE},
            {"WM_QUERYUISTATE", WM.QUERYUISTATE},
            {"WM_CTLCOLORMSGBOX", WM.CTLCOLORMSGBOX},
           {"WM_CTLCOLOREDIT", WM.CTLCOLOREDIT},
            {"WM_CTLCOLORLISTBOX", WM.CTLCOLORLISTBOX},
            {"WM_CTLCOLORBTN", WM.CTLCOLORBTN},
           {"WM_CTLCOLORDLG", WM.CTLCOLORDLG},
            {"WM_CTLCOLORSCROLLBAR", WM.CTLCOLORSCROLLBAR},
            {"WM_CTLCOLORSTATIC", WM.CTLCOLORSTATIC},

           {"WM_MOUSEFIRST", WM.MOUSEFIRST},
            {"WM_MOUSEMOVE", WM.MOUSEMOVE},
            {"WM_LBUTTONDOWN", WM.LBUTTONDOWN},
            {"WM_LBUTTONUP", WM.LBUTTONUP},
            {"WM_LBUTTONDBLCLK", WM.LBUTTONDBLCLK},
            {"WM_RBUTTONDOWN", WM.RBUTTONDOWN},
            {"WM_RBUTTONUP", WM.RBUTTONUP},
           {"WM_RBUTTONDBLCLK", WM.RBUTTONDBLCLK},
            {"WM_MBUTTONDOWN", WM.MBUTTONDOWN},
            {"WM_MBUTTONUP", WM.MBUTTONUP},
            {"WM_MBUTTONDBLCLK", WM.MBUTTONDBLCLK},
            {"WM_MOUSEWHEEL", WM.MOUSEWHEEL},
            {"WM_XBUTTONDOWN", WM.XBUTTONDOWN},
            {"WM_XBUTTONUP", WM.XBUTTONUP},
            {"WM_XBUTTONDBLCLK", WM.XBUTTONDBLCLK},
            {"WM_MOUSEHWHEEL", WM.MOUSEHWHEEL},
            {"WM_MOUSELAST", WM.MOUSELAST},
            {"WM_PARENTNOTIFY", WM.PARENTNOTIFY},
            {"WM_ENTERMENULOOP", WM.ENTERMENULOOP},
            {"WM_EXITMENULOOP", WM.EXITMENULOOP},
            {"WM_NEXTMENU", WM.NEXTMENU},
            {"WM_SIZING", WM.SIZING},
            {"WM_CAPTURECHANGED", WM.CAPTURECHANGED},
            {"WM_MOVING", WM.MOVING},
            {"WM_POWERBROADCAST", WM.POWERBROADCAST},
           {"WM_DEVICECHANGE", WM.DEVICECHANGE},

           {"WM_IME_STARTCOMPOSITION", WM.IME_STARTCOMPOSITION},
            {"WM_IME_ENDCOMPOSITION", WM.IME_ENDCOMPOSITION},
            {"WM_IME_COMPOSITION", WM.IME_COMPOSITION},
           {"WM_IME_KEYLAST", WM.IME_KEYLAST},
            {"WM_IME_SETCONTEXT", WM.IME_SETCONTEXT},
            {"WM_IME_NOTIFY", WM.IME_NOTIFY},
            {"WM_IME_CONTROL", WM.IME_CONTROL},
            {"WM_IME_COMPOSITIONFULL", WM.IME_COMPOSITIONFULL},
            {"WM_IME_SELECT", WM.IME_SELECT},
            {"WM_IME_CHAR", WM.IME_CHAR},
            {"WM_IME_REQUEST", WM.IME_REQUEST},
            {"WM_IME_KEYDOWN", WM.IME_KEYDOWN},
            {"WM_IME_KEYUP", WM.IME_KEYUP},

           {"WM_MDICREATE", WM.MDICREATE},
            {"WM_MDIDESTROY", WM.MDIDESTROY},
            {"WM_MDIACTIVATE", WM.MDIACTIVATE},
            {"WM_MDIRESTORE", WM.MDIRESTORE},
            {"WM_MDINEXT", WM.MDINEXT},
            {"WM_MDIMAXIMIZE", WM.MDIMAXIMIZE},
            {"WM_MDITILE", WM.MDITILE},
            {"WM_MDICASCADE", WM.MDICASCADE},
            {"WM_MDIICONARRANGE", WM.MDIICONARRANGE},
            {"WM_MDIGETACTIVE", WM.MDIGETACTIVE},
            {"WM_MDISETMENU", WM.MDISETMENU},
            {"WM_ENTERSIZEMOVE", WM.ENTERSIZEMOVE},
            {"WM_EXITSIZEMOVE", WM.EXITSIZEMOVE},
            {"WM_DROPFILES", WM.DROPFILES},
            {"WM_MDIREFRESHMENU", WM.MDIREFRESHMENU},

           {"WM_TOUCH", WM.TOUCH},

           {"WM_MOUSEHOVER", WM.MOUSEHOVER},
            {"WM_MOUSELEAVE", WM.MOUSELEAVE},
            {"WM_NCMOUSEHOVER", WM.NCMOUSEHOVER},
            {"WM_NCMOUSELEAVE", WM.NCMOUSELEAVE},

           {"WM_WTSSESSION_CHANGE", WM.WTSSESSION_CHANGE},

           {"WM_CUT", WM.CUT},
            {"WM_COPY", WM.COPY},
            {"WM_PASTE", WM.PASTE},
            {"WM_CLEAR", WM.CLEAR},
            {"WM_UNDO", WM.UNDO},
            {"WM_RENDERFORMAT", WM.RENDERFORMAT},
            {"WM_RENDERALLFORMATS", WM.RENDERALLFORMATS},
            {"WM_DESTROYCLIPBOARD", WM.DESTROYCLIPBOARD},
            {"WM_DRAWCLIPBOARD", WM.DRAWCLIPBOARD},
            {"WM_PAINTCLIPBOARD", WM.PAINTCLIPBOARD},
            {"WM_VSCROLLCLIPBOARD", WM.VSCROLLCLIPBOARD},
            {"WM_SIZECLIPBOARD", WM.SIZECLIPBOARD},
            {"WM_ASKCBFORMATNAME", WM.ASKCBFORMATNAME},
            {"WM_CHANGECBCHAIN", WM.CHANGECBCHAIN},
            {"WM_HSCROLLCLIPBOARD", WM.HSCROLLCLIPBOARD},
            {"WM_QUERYNEWPALETTE", WM.QUERYNEWPALETTE},
            {"WM_PALETTEISCHANGING", WM.PALETTEISCHANGING},
            {"WM_PALETTECHANGED", WM.PALETTECHANGED},
            {"WM_HOTKEY", WM.HOTKEY},
            {"WM_PRINT", WM.PRINT},
            {"WM_PRINTCLIENT", WM.PRINTCLIENT},
            {"WM_APPCOMMAND", WM.APPCOMMAND},
            {"WM_THEMECHANGED", WM.THEMECHANGED},
            {"WM_CLIPBOARDUPDATE", WM.CLIPBOARDUPDATE},
           {"WM_HANDHELDFIRST", WM.HANDHELDFIRST},
            {"WM_HANDHELDLAST", WM.HANDHELDLAST},
            {"WM_PENWINFIRST", WM.PENWINFIRST},
            {"WM_PENWINLAST", WM.PENWINLAST},


           {"WM_COALESCE_FIRST", WM.COALESCE_FIRST},
            {"WM_COALESCE_LAST", WM.COALESCE_LAST},
            {"WM_DDE_FIRST", WM.DDE_FIRST},
            {"WM_DDE_INITIATE", WM.DDE_INITIATE},
            {"WM_DDE_TERMINATE", WM.DDE_TERMINATE},
            {"WM_DDE_ADVISE", WM.DDE_ADVISE},
            {"WM_DDE_UNADVISE", WM.DDE_UNADVISE},
            {"WM_DDE_ACK", WM.DDE_ACK},
            {"WM_DDE_DATA", WM.DDE_DATA},
            {"WM_DDE_REQUEST", WM.DDE_REQUEST},
           {"WM_DDE_POKE", WM.DDE_POKE},
            {"WM_DDE_EXECUTE", WM.DDE_EXECUTE},

           {"WM_DWMCOMPOSITIONCHANGED", WM.DWMCOMPOSITIONCHANGED},
            {"WM_DWMNCRENDERINGCHANGED", WM.DWMNCRENDERINGCHANGED},
            {"WM_DWMCOLORIZATIONCOLORCHANGED", WM.DWMCOLORIZATIONCOLORCHANGED},
            {"WM_DWMWINDOWMAXIMIZEDCHANGE", WM.DWMWINDOWMAXIMIZEDCHANGE},

           {"WM_DWMSENDICONICTHUMBNAIL", WM.DWMSENDICONICTHUMBNAIL},
            {"WM_DWMSENDICONICLIVEPREVIEWBITMAP", WM.DWMSENDICONICLIVEPREVIEWBITMAP},

           {"WM_GETTITLEBARINFOEX", WM.GETTITLEBARINFOEX},

           {"WM_TABLET_DEFBASE", WM.TABLET_DEFBASE},
           {"WM_TABLET_ADDED", WM.TABLET_ADDED},
           {"WM_TABLET_DELETED", WM.TABLET_DELETED},
           {"WM_TABLET_FLICK", WM.TABLET_FLICK},
           {"WM_TABLET_QUERYSYSTEMGESTURESTATUS", WM.TABLET_QUERYSYSTEMGESTURESTATUS},

           {"WM_APP", WM.APP},
            {"WM_USER", WM.USER},
            {"WM_CHOOSEFONT_GETLOGFONT", WM.CHOOSEFONT_GETLOGFONT},

           {"WM_RASDIALEVENT", WM.RASDIALEVENT}
        };

        /// <summary>
        /// Returns the table value for an exact name match and WM.NULL for anything else. There is
        /// no fallback parsing, so a numeric string such as "0x0010" is not converted, and the
        /// callers register it as a name. A null msg makes TryGetValue throw ArgumentNullException,
        /// so the string overloads need a non-null name.
        /// </summary>
        public static UInt32 TranslateSystemReservedMessage(String msg)
        {
            // The initial zero is never read, because TryGetValue assigns wm whether or not the
            // key is found.
            UInt32 wm = 0;
            if (s_systemReservedMessageDictionary.TryGetValue(msg, out wm))
            {
                return wm;
            }
            else
            {
                // Returns WM.NULL explicitly, so the not-found value is the same constant the
                // callers compare against, rather than the zero that TryGetValue leaves in wm.
                return WM.NULL;
            }
        }
        #endregion
    }
}
