namespace ZaldaNo.Udi.Handwheel
{
    /// <summary>
    /// Handwheelのデータ状態を定義するクラス
    /// </summary>
    public static class HandwheelState
    {
        /// <summary>
        /// Handwheel Off
        /// </summary>
        public const int HandwheelOff = 0x100000C0;

        /// <summary>
        /// Handwheel On
        /// </summary>
        public const int HandwheelOn = 0x1;

        /// <summary>
        /// A軸
        /// </summary>
        public const int HandwheelA = 0x81;

        /// <summary>
        /// B軸
        /// </summary>
        public const int HandwheelB = 0x82;

        /// <summary>
        /// C軸
        /// </summary>
        public const int HandwheelC = 0x83;

        /// <summary>
        /// D軸
        /// </summary>
        public const int HandwheelD = 0x84;

        /// <summary>
        /// E軸
        /// </summary>
        public const int HandwheelE = 0x85;

        /// <summary>
        /// F軸
        /// </summary>
        public const int HandwheelF = 0x86;

        /// <summary>
        /// G軸
        /// </summary>
        public const int HandwheelG = 0x87;

        /// <summary>
        /// H軸
        /// </summary>
        public const int HandwheelH = 0x88;

        /// <summary>
        /// I軸
        /// </summary>
        public const int HandwheelI = 0x89;

        /// <summary>
        /// J軸
        /// </summary>
        public const int HandwheelJ = 0x8A;

        /// <summary>
        /// K軸
        /// </summary>
        public const int HandwheelK = 0x8B;

        /// <summary>
        /// L軸
        /// </summary>
        public const int HandwheelL = 0x8C;

        /// <summary>
        /// M軸
        /// </summary>
        public const int HandwheelM = 0x8D;

        /// <summary>
        /// N軸
        /// </summary>
        public const int HandwheelN = 0x8E;

        /// <summary>
        /// O軸
        /// </summary>
        public const int HandwheelO = 0x8F;

        /// <summary>
        /// P軸
        /// </summary>
        public const int HandwheelP = 0x90;

        /// <summary>
        /// Q軸
        /// </summary>
        public const int HandwheelQ = 0x91;

        /// <summary>
        /// R軸
        /// </summary>
        public const int HandwheelR = 0x92;

        /// <summary>
        /// S軸
        /// </summary>
        public const int HandwheelS = 0x93;

        /// <summary>
        /// T軸
        /// </summary>
        public const int HandwheelT = 0x94;

        /// <summary>
        /// U軸
        /// </summary>
        public const int HandwheelU = 0x95;

        /// <summary>
        /// V軸
        /// </summary>
        public const int HandwheelV = 0x96;

        /// <summary>
        /// W軸
        /// </summary>
        public const int HandwheelW = 0x97;

        /// <summary>
        /// X軸
        /// </summary>
        public const int HandwheelX = 0x98;

        /// <summary>
        /// Y軸
        /// </summary>
        public const int HandwheelY = 0x99;

        /// <summary>
        /// Z軸
        /// </summary>
        public const int HandwheelZ = 0x9A;

        /// <summary>
        /// 0
        /// </summary>
        public const int Handwheel0 = 0x9B;

        /// <summary>
        /// 1
        /// </summary>
        public const int Handwheel1 = 0x9C;

        /// <summary>
        /// 2
        /// </summary>
        public const int Handwheel2 = 0x9D;

        /// <summary>
        /// 3
        /// </summary>
        public const int Handwheel3 = 0x9E;

        /// <summary>
        /// 4
        /// </summary>
        public const int Handwheel4 = 0x9F;

        /// <summary>
        /// 5
        /// </summary>
        public const int Handwheel5 = 0xA0;

        /// <summary>
        /// 6
        /// </summary>
        public const int Handwheel6 = 0xA1;

        /// <summary>
        /// 7
        /// </summary>
        public const int Handwheel7 = 0xA2;

        /// <summary>
        /// 8
        /// </summary>
        public const int Handwheel8 = 0xA3;

        /// <summary>
        /// 9
        /// </summary>
        public const int Handwheel9 = 0xA4;

        /// <summary>
        /// -
        /// </summary>
        public const int HandwheelDash = 0xA5;

        /// <summary>
        /// X1軸
        /// </summary>
        public const int HandwheelX1 = 0xA6;

        /// <summary>
        /// Y1軸
        /// </summary>
        public const int HandwheelY1 = 0xA7;

        /// <summary>
        /// Z1軸
        /// </summary>
        public const int HandwheelZ1 = 0xA8;

        /// <summary>
        /// X2軸
        /// </summary>
        public const int HandwheelX2 = 0xA9;

        /// <summary>
        /// Y2軸
        /// </summary>
        public const int HandwheelY2 = 0xAA;

        /// <summary>
        /// Z2軸
        /// </summary>
        public const int HandwheelZ2 = 0xAB;

        /// <summary>
        /// X3軸
        /// </summary>
        public const int HandwheelX3 = 0xAC;

        /// <summary>
        /// Y3軸
        /// </summary>
        public const int HandwheelY3 = 0xAD;

        /// <summary>
        /// Z3軸
        /// </summary>
        public const int HandwheelZ3 = 0xAE;

        /// <summary>
        /// XM軸
        /// </summary>
        public const int HandwheelXM = 0xAF;

        /// <summary>
        /// YM軸
        /// </summary>
        public const int HandwheelYM = 0xB0;

        /// <summary>
        /// XA軸
        /// </summary>
        public const int HandwheelXA = 0xB1;

        /// <summary>
        /// XB軸
        /// </summary>
        public const int HandwheelXB = 0xB2;

        /// <summary>
        /// XC軸
        /// </summary>
        public const int HandwheelXC = 0xB3;

        /// <summary>
        /// ZA軸
        /// </summary>
        public const int HandwheelZA = 0xB4;

        /// <summary>
        /// ZB軸
        /// </summary>
        public const int HandwheelZB = 0xB5;

        /// <summary>
        /// ZC軸
        /// </summary>
        public const int HandwheelZC = 0xB6;

        /// <summary>
        /// C1軸
        /// </summary>
        public const int HandwheelC1 = 0xB7;

        /// <summary>
        /// C2軸
        /// </summary>
        public const int HandwheelC2 = 0xB8;

        /// <summary>
        /// A1軸
        /// </summary>
        public const int HandwheelA1 = 0xB9;

        /// <summary>
        /// A2軸
        /// </summary>
        public const int HandwheelA2 = 0xBA;

        /// <summary>
        /// S1
        /// </summary>
        public const int HandwheelS1 = 0xBB;

        /// <summary>
        /// S2
        /// </summary>
        public const int HandwheelS2 = 0xBC;

        /// <summary>
        /// S3
        /// </summary>
        public const int HandwheelS3 = 0xBD;

        /// <summary>
        /// S4
        /// </summary>
        public const int HandwheelS4 = 0xBE;
    }
}
