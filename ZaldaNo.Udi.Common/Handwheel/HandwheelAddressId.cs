using System.Collections.Concurrent;

namespace ZaldaNo.Udi.Handwheel
{
    /// <summary>
    /// Handwheel AddressIdを定義するクラス
    /// </summary>
    public static class HandwheelAddressId
    {
        /// <summary>
        /// Handwheel Off
        /// </summary>
        public static readonly string HandwheelOff = "HandwheelOff";

        /// <summary>
        /// Handwheel On
        /// </summary>
        public static readonly string HandwheelOn = "HandwheelOn";

        /// <summary>
        /// A軸
        /// </summary>
        public static readonly string HandwheelA = "HandwheelA";

        /// <summary>
        /// B軸
        /// </summary>
        public static readonly string HandwheelB = "HandwheelB";

        /// <summary>
        /// C軸
        /// </summary>
        public static readonly string HandwheelC = "HandwheelC";

        /// <summary>
        /// D軸
        /// </summary>
        public static readonly string HandwheelD = "HandwheelD";

        /// <summary>
        /// E軸
        /// </summary>
        public static readonly string HandwheelE = "HandwheelE";

        /// <summary>
        /// F軸
        /// </summary>
        public static readonly string HandwheelF = "HandwheelF";

        /// <summary>
        /// G軸
        /// </summary>
        public static readonly string HandwheelG = "HandwheelG";

        /// <summary>
        /// H軸
        /// </summary>
        public static readonly string HandwheelH = "HandwheelH";

        /// <summary>
        /// I軸
        /// </summary>
        public static readonly string HandwheelI = "HandwheelI";

        /// <summary>
        /// J軸
        /// </summary>
        public static readonly string HandwheelJ = "HandwheelJ";

        /// <summary>
        /// K軸
        /// </summary>
        public static readonly string HandwheelK = "HandwheelK";

        /// <summary>
        /// L軸
        /// </summary>
        public static readonly string HandwheelL = "HandwheelL";

        /// <summary>
        /// M軸
        /// </summary>
        public static readonly string HandwheelM = "HandwheelM";

        /// <summary>
        /// N軸
        /// </summary>
        public static readonly string HandwheelN = "HandwheelN";

        /// <summary>
        /// O軸
        /// </summary>
        public static readonly string HandwheelO = "HandwheelO";

        /// <summary>
        /// P軸
        /// </summary>
        public static readonly string HandwheelP = "HandwheelP";

        /// <summary>
        /// Q軸
        /// </summary>
        public static readonly string HandwheelQ = "HandwheelQ";

        /// <summary>
        /// R軸
        /// </summary>
        public static readonly string HandwheelR = "HandwheelR";

        /// <summary>
        /// S軸
        /// </summary>
        public static readonly string HandwheelS = "HandwheelS";

        /// <summary>
        /// T軸
        /// </summary>
        public static readonly string HandwheelT = "HandwheelT";

        /// <summary>
        /// U軸
        /// </summary>
        public static readonly string HandwheelU = "HandwheelU";

        /// <summary>
        /// V軸
        /// </summary>
        public static readonly string HandwheelV = "HandwheelV";

        /// <summary>
        /// W軸
        /// </summary>
        public static readonly string HandwheelW = "HandwheelW";

        /// <summary>
        /// X軸
        /// </summary>
        public static readonly string HandwheelX = "HandwheelX";

        /// <summary>
        /// Y軸
        /// </summary>
        public static readonly string HandwheelY = "HandwheelY";

        /// <summary>
        /// Z軸
        /// </summary>
        public static readonly string HandwheelZ = "HandwheelZ";

        /// <summary>
        /// 0
        /// </summary>
        public static readonly string Handwheel0 = "Handwheel0";

        /// <summary>
        /// 1
        /// </summary>
        public static readonly string Handwheel1 = "Handwheel1";

        /// <summary>
        /// 2
        /// </summary>
        public static readonly string Handwheel2 = "Handwheel2";

        /// <summary>
        /// 3
        /// </summary>
        public static readonly string Handwheel3 = "Handwheel3";

        /// <summary>
        /// 4
        /// </summary>
        public static readonly string Handwheel4 = "Handwheel4";

        /// <summary>
        /// 5
        /// </summary>
        public static readonly string Handwheel5 = "Handwheel5";

        /// <summary>
        /// 6
        /// </summary>
        public static readonly string Handwheel6 = "Handwheel6";

        /// <summary>
        /// 7
        /// </summary>
        public static readonly string Handwheel7 = "Handwheel7";

        /// <summary>
        /// 8
        /// </summary>
        public static readonly string Handwheel8 = "Handwheel8";

        /// <summary>
        /// 9
        /// </summary>
        public static readonly string Handwheel9 = "Handwheel9";

        /// <summary>
        /// -
        /// </summary>
        public static readonly string HandwheelDash = "Handwheel-";

        /// <summary>
        /// X1軸
        /// </summary>
        public static readonly string HandwheelX1 = "HandwheelX1";

        /// <summary>
        /// Y1軸
        /// </summary>
        public static readonly string HandwheelY1 = "HandwheelY1";

        /// <summary>
        /// Z1軸
        /// </summary>
        public static readonly string HandwheelZ1 = "HandwheelZ1";

        /// <summary>
        /// X2軸
        /// </summary>
        public static readonly string HandwheelX2 = "HandwheelX2";

        /// <summary>
        /// Y2軸
        /// </summary>
        public static readonly string HandwheelY2 = "HandwheelY2";

        /// <summary>
        /// Z2軸
        /// </summary>
        public static readonly string HandwheelZ2 = "HandwheelZ2";

        /// <summary>
        /// X3軸
        /// </summary>
        public static readonly string HandwheelX3 = "HandwheelX3";

        /// <summary>
        /// Y3軸
        /// </summary>
        public static readonly string HandwheelY3 = "HandwheelY3";

        /// <summary>
        /// Z3軸
        /// </summary>
        public static readonly string HandwheelZ3 = "HandwheelZ3";

        /// <summary>
        /// XM軸
        /// </summary>
        public static readonly string HandwheelXM = "HandwheelXM";

        /// <summary>
        /// YM軸
        /// </summary>
        public static readonly string HandwheelYM = "HandwheelYM";

        /// <summary>
        /// XA軸
        /// </summary>
        public static readonly string HandwheelXA = "HandwheelXA";

        /// <summary>
        /// XB軸
        /// </summary>
        public static readonly string HandwheelXB = "HandwheelXB";

        /// <summary>
        /// XC軸
        /// </summary>
        public static readonly string HandwheelXC = "HandwheelXC";

        /// <summary>
        /// ZA軸
        /// </summary>
        public static readonly string HandwheelZA = "HandwheelZA";

        /// <summary>
        /// ZB軸
        /// </summary>
        public static readonly string HandwheelZB = "HandwheelZB";

        /// <summary>
        /// ZC軸
        /// </summary>
        public static readonly string HandwheelZC = "HandwheelZC";

        /// <summary>
        /// C1軸
        /// </summary>
        public static readonly string HandwheelC1 = "HandwheelC1";

        /// <summary>
        /// C2軸
        /// </summary>
        public static readonly string HandwheelC2 = "HandwheelC2";

        /// <summary>
        /// A1軸
        /// </summary>
        public static readonly string HandwheelA1 = "HandwheelA1";

        /// <summary>
        /// A2軸
        /// </summary>
        public static readonly string HandwheelA2 = "HandwheelA2";

        /// <summary>
        /// S1
        /// </summary>
        public static readonly string HandwheelS1 = "HandwheelS1";

        /// <summary>
        /// S2
        /// </summary>
        public static readonly string HandwheelS2 = "HandwheelS2";

        /// <summary>
        /// S3
        /// </summary>
        public static readonly string HandwheelS3 = "HandwheelS3";

        /// <summary>
        /// S4
        /// </summary>
        public static readonly string HandwheelS4 = "HandwheelS4";

        /// <summary>
        /// Handwheel AddressIdに対するDataIdに対するParameterIdのマップ
        /// </summary>
        public static readonly ConcurrentDictionary<string, int> AddressInfoMap = new ConcurrentDictionary<string, int>
        {
            [HandwheelA] = HandwheelState.HandwheelA,
            [HandwheelB] = HandwheelState.HandwheelB,
            [HandwheelC] = HandwheelState.HandwheelC,
            [HandwheelD] = HandwheelState.HandwheelD,
            [HandwheelE] = HandwheelState.HandwheelE,
            [HandwheelF] = HandwheelState.HandwheelF,
            [HandwheelG] = HandwheelState.HandwheelG,
            [HandwheelH] = HandwheelState.HandwheelH,
            [HandwheelI] = HandwheelState.HandwheelI,
            [HandwheelJ] = HandwheelState.HandwheelJ,
            [HandwheelK] = HandwheelState.HandwheelK,
            [HandwheelL] = HandwheelState.HandwheelL,
            [HandwheelM] = HandwheelState.HandwheelM,
            [HandwheelN] = HandwheelState.HandwheelN,
            [HandwheelO] = HandwheelState.HandwheelO,
            [HandwheelP] = HandwheelState.HandwheelP,
            [HandwheelQ] = HandwheelState.HandwheelQ,
            [HandwheelR] = HandwheelState.HandwheelR,
            [HandwheelS] = HandwheelState.HandwheelS,
            [HandwheelT] = HandwheelState.HandwheelT,
            [HandwheelU] = HandwheelState.HandwheelU,
            [HandwheelV] = HandwheelState.HandwheelV,
            [HandwheelW] = HandwheelState.HandwheelW,
            [HandwheelX] = HandwheelState.HandwheelX,
            [HandwheelY] = HandwheelState.HandwheelY,
            [HandwheelZ] = HandwheelState.HandwheelZ,
            [Handwheel0] = HandwheelState.Handwheel0,
            [Handwheel1] = HandwheelState.Handwheel1,
            [Handwheel2] = HandwheelState.Handwheel2,
            [Handwheel3] = HandwheelState.Handwheel3,
            [Handwheel4] = HandwheelState.Handwheel4,
            [Handwheel5] = HandwheelState.Handwheel5,
            [Handwheel6] = HandwheelState.Handwheel6,
            [Handwheel7] = HandwheelState.Handwheel7,
            [Handwheel8] = HandwheelState.Handwheel8,
            [Handwheel9] = HandwheelState.Handwheel9,
            [HandwheelDash] = HandwheelState.HandwheelDash,
            [HandwheelX1] = HandwheelState.HandwheelX1,
            [HandwheelY1] = HandwheelState.HandwheelY1,
            [HandwheelZ1] = HandwheelState.HandwheelZ1,
            [HandwheelX2] = HandwheelState.HandwheelX2,
            [HandwheelY2] = HandwheelState.HandwheelY2,
            [HandwheelZ2] = HandwheelState.HandwheelZ2,
            [HandwheelX3] = HandwheelState.HandwheelX3,
            [HandwheelY3] = HandwheelState.HandwheelY3,
            [HandwheelZ3] = HandwheelState.HandwheelZ3,
            [HandwheelXM] = HandwheelState.HandwheelXM,
            [HandwheelYM] = HandwheelState.HandwheelYM,
            [HandwheelXA] = HandwheelState.HandwheelXA,
            [HandwheelXB] = HandwheelState.HandwheelXB,
            [HandwheelXC] = HandwheelState.HandwheelXC,
            [HandwheelZA] = HandwheelState.HandwheelZA,
            [HandwheelZB] = HandwheelState.HandwheelZB,
            [HandwheelZC] = HandwheelState.HandwheelZC,
            [HandwheelC1] = HandwheelState.HandwheelC1,
            [HandwheelC2] = HandwheelState.HandwheelC2,
            [HandwheelA1] = HandwheelState.HandwheelA1,
            [HandwheelA2] = HandwheelState.HandwheelA2,
            [HandwheelS1] = HandwheelState.HandwheelS1,
            [HandwheelS2] = HandwheelState.HandwheelS2,
            [HandwheelS3] = HandwheelState.HandwheelS3,
            [HandwheelS4] = HandwheelState.HandwheelS4
        };
    }
}
