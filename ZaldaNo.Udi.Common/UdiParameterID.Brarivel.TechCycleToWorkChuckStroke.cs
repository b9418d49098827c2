using System;
using System.CodeDom.Compiler;

namespace ZaldaNo.Udi
{
    /* 
     * Parameter IDを定義する
     * UdiParameter.pyから自動生成
     */

    /**
     * @brief パラメータIDを定義する
     */
    public static partial class UdiParameterID
    {
        /// <summary>
        /// Parameter IDs belong to BRARIVEL
        /// </summary>
        public static partial class BRARIVEL
        {
            /// <summary>
            /// Parameter IDs belong to BRARIVEL.TECH_CYCLE
            /// </summary>
            public static partial class TECH_CYCLE
            {
                /// <summary>
                /// Parameter IDs belong to BRARIVEL.TECH_CYCLE.POLYGON_GUTTING
                /// </summary>
                public static partial class POLYGON_GUTTING
                {
                    /// <summary> </summary>
                    /// <remarks>
                    /// AVAILABLE <para>
                    /// HOTLINK_AVAILIND
                    /// </para></remarks>
                    public const int AVAILABLE = 116280001;

                    /// <summary> </summary>
                    /// <remarks>
                    /// STATUS <para>
                    /// HOTLINK_STATUS
                    /// </para></remarks>
                    public const int STATUS = 116280002;

                }

                /// <summary>
                /// Parameter IDs belong to BRARIVEL.TECH_CYCLE.PVCONTROL
                /// </summary>
                public static partial class PVCONTROL
                {
                    /// <summary>
                    /// Paired with STATUS below under prefix 11629. As in the sibling groups,
                    /// AVAILABLE ends in 0001 and STATUS in 0002. Other groups document this slot
                    /// as HOTLINK_AVAILIND.
                    /// </summary>
                    public const int AVAILABLE = 116290001;

                    /// <summary>
                    /// STATUS <para>
                    /// HOTLINK_STATUS
                    /// </para></summary>
                    public const int STATUS = 116290002;

                }

                /// <summary>
                /// Parameter IDs belong to BRARIVEL.TECH_CYCLE.RETRACTION_CYCLE
                /// </summary>
                public static partial class RETRACTION_CYCLE
                {
                    /// <summary> </summary>
                    /// <remarks>
                    /// AVAILABLE <para>
                    /// HOTLINK_AVAILIND
                    /// </para></remarks>
                    public const int AVAILABLE = 116020001;

                    /// <summary> </summary>
                    /// <remarks>
                    /// STATUS <para>
                    /// HOTLINK_STATUS
                    /// </para></remarks>
                    public const int STATUS = 116020002;

                }

                /// <summary>
                /// Parameter IDs belong to BRARIVEL.TECH_CYCLE.RUNTIME_MONITOR
                /// </summary>
                public static partial class RUNTIME_MONITOR
                {
                    /// <summary>
                    /// Same layout as the other tech-cycle groups: prefix 11623, with AVAILABLE at
                    /// 0001 and STATUS at 0002. Because this is a const, callers compile the number
                    /// in and must be rebuilt if it changes.
                    /// </summary>
                    public const int AVAILABLE = 116230001;

                    /// <summary>
                    /// STATUS <para>
                    /// HOTLINK_STATUS
                    /// </para></summary>
                    public const int STATUS = 116230002;

                }

                /// <summary>
                /// Parameter IDs belong to BRARIVEL.TECH_CYCLE.STD_MEASURING_PKG
                /// </summary>
                public static partial class STD_MEASURING_PKG
                {
                    /// <summary> </summary>
                    /// <remarks>
                    /// AVAILABLE <para>
                    /// HOTLINK_AVAILIND
                    /// </para></remarks>
                    public const int AVAILABLE = 116300001;

                    /// <summary> </summary>
                    /// <remarks>
                    /// STATUS <para>
                    /// HOTLINK_STATUS
                    /// </para></remarks>
                    public const int STATUS = 116300002;

                }

                /// <summary>
                /// Parameter IDs belong to BRARIVEL.TECH_CYCLE.TOOL_SETTER
                /// </summary>
                public static partial class TOOL_SETTER
                {
                    /// <summary>
                    /// AVAILABLE and STATUS for this group share prefix 11608 and differ only in
                    /// the last digits (0001 and 0002). No other group in this file uses that
                    /// prefix.
                    /// </summary>
                    public const int AVAILABLE = 116080001;

                    /// <summary>
                    /// STATUS <para>
                    /// HOTLINK_STATUS
                    /// </para></summary>
                    public const int STATUS = 116080002;

                }

                /// <summary>
                /// Parameter IDs belong to BRARIVEL.TECH_CYCLE.TOOL_SORT_CYCLE
                /// </summary>
                public static partial class TOOL_SORT_CYCLE
                {
                    /// <summary>
                    /// Prefix 11626, with AVAILABLE at 0001 and STATUS at 0002. A const value is
                    /// copied into each calling assembly at build time, so changing it here alone
                    /// does not update code that is already built.
                    /// </summary>
                    public const int AVAILABLE = 116260001;

                    /// <summary>
                    /// STATUS <para>
                    /// HOTLINK_STATUS
                    /// </para></summary>
                    public const int STATUS = 116260002;

                }

                /// <summary>
                /// Parameter IDs belong to BRARIVEL.TECH_CYCLE.TURRET_STEADYREST
                /// </summary>
                public static partial class TURRET_STEADYREST
                {
                    /// <summary>
                    /// Prefix 11622 pairs this AVAILABLE (0001) with STATUS (0002). Sibling groups
                    /// document this slot as HOTLINK_AVAILIND.
                    /// </summary>
                    public const int AVAILABLE = 116220001;

                    /// <summary>
                    /// STATUS <para>
                    /// HOTLINK_STATUS
                    /// </para></summary>
                    public const int STATUS = 116220002;

                }

                /// <summary>
                /// Parameter IDs belong to BRARIVEL.TECH_CYCLE.TURRET_TAILSTOCK
                /// </summary>
                public static partial class TURRET_TAILSTOCK
                {
                    /// <summary>
                    /// Prefix 11621, with AVAILABLE at 0001 and STATUS at 0002. New members of this
                    /// group would continue from 0003 under the same prefix, as the TOOL_ACT and
                    /// TEMPERATURE groups do.
                    /// </summary>
                    public const int AVAILABLE = 116210001;

                    /// <summary>
                    /// STATUS <para>
                    /// HOTLINK_STATUS
                    /// </para></summary>
                    public const int STATUS = 116210002;

                }

                /// <summary>
                /// Parameter IDs belong to BRARIVEL.TECH_CYCLE.VCS
                /// </summary>
                public static partial class VCS
                {
                    /// <summary>
                    /// Parameter IDs belong to BRARIVEL.TECH_CYCLE.VCS.QUICK_CHECK
                    /// </summary>
                    public static partial class QUICK_CHECK
                    {
                        /// <summary> </summary>
                        /// <remarks>
                        /// ACCURACY <para>
                        /// ACCURACY 1
                        /// </para></remarks>
                        public const int ACCURACY_01 = 200000060;

                        /// <summary> </summary>
                        /// <remarks>
                        /// ACCURACY 2
                        /// </remarks>
                        public const int ACCURACY_02 = 200000061;

                        /// <summary> </summary>
                        /// <remarks>
                        /// ACCURACY 3
                        /// </remarks>
                        public const int ACCURACY_03 = 200000062;

                        /// <summary> </summary>
                        /// <remarks>
                        /// ACCURACY 4
                        /// </remarks>
                        public const int ACCURACY_04 = 200000063;

                        /// <summary> </summary>
                        /// <remarks>
                        /// ACCURACY 5
                        /// </remarks>
                        public const int ACCURACY_05 = 200000064;

                        /// <summary> </summary>
                        /// <remarks>
                        /// ACCURACY 6
                        /// </remarks>
                        public const int ACCURACY_06 = 200000065;

                        /// <summary> </summary>
                        /// <remarks>
                        /// ACCURACY 7
                        /// </remarks>
                        public const int ACCURACY_07 = 200000066;

                        /// <summary> </summary>
                        /// <remarks>
                        /// ACCURACY 8
                        /// </remarks>
                        public const int ACCURACY_08 = 200000067;

                        /// <summary> </summary>
                        /// <remarks>
                        /// ACCURACY 9
                        /// </remarks>
                        public const int ACCURACY_09 = 200000068;

                        /// <summary> </summary>
                        /// <remarks>
                        /// ACCURACY 10
                        /// </remarks>
                        public const int ACCURACY_10 = 200000069;

                        /// <summary> </summary>
                        /// <remarks>
                        /// ACCURACY 11
                        /// </remarks>
                        public const int ACCURACY_11 = 200000070;

                        /// <summary> </summary>
                        /// <remarks>
                        /// ACCURACY 12
                        /// </remarks>
                        public const int ACCURACY_12 = 200000071;

                        /// <summary> </summary>
                        /// <remarks>
                        /// ACCURACY 13
                        /// </remarks>
                        public const int ACCURACY_13 = 200000072;

                        /// <summary> </summary>
                        /// <remarks>
                        /// ACCURACY 14
                        /// </remarks>
                        public const int ACCURACY_14 = 200000073;

                        /// <summary> </summary>
                        /// <remarks>
                        /// ACCURACY 15
                        /// </remarks>
                        public const int ACCURACY_15 = 200000074;

                        /// <summary> </summary>
                        /// <remarks>
                        /// ACCURACY 16
                        /// </remarks>
                        public const int ACCURACY_16 = 200000075;

                        /// <summary> </summary>
                        /// <remarks>
                        /// SW_LEVEL <para>
                        /// Software Level
                        /// </para></remarks>
                        public const int SW_LEVEL = 200000076;

                    }

                }

                /// <summary>
                /// Parameter IDs belong to BRARIVEL.TECH_CYCLE.WORK_SETTER
                /// </summary>
                public static partial class WORK_SETTER
                {
                    /// <summary>
                    /// Prefix 11609 pairs AVAILABLE (0001) with STATUS (0002). As a const, the
                    /// number is inlined into callers, so dependent assemblies need rebuilding
                    /// after a change.
                    /// </summary>
                    public const int AVAILABLE = 116090001;

                    /// <summary>
                    /// STATUS <para>
                    /// HOTLINK_STATUS
                    /// </para></summary>
                    public const int STATUS = 116090002;

                }

                /// <summary>
                /// Parameter IDs belong to BRARIVEL.TECH_CYCLE._3D_QUICKSET
                /// </summary>
                public static partial class _3D_QUICKSET
                {
                    /// <summary>
                    /// The leading underscore is needed because a C# identifier cannot start with a
                    /// digit. The IDs follow the usual layout: prefix 11620, with AVAILABLE at 0001
                    /// and STATUS at 0002.
                    /// </summary>
                    public const int AVAILABLE = 116200001;

                    /// <summary>
                    /// STATUS <para>
                    /// HOTLINK_STATUS
                    /// </para></summary>
                    public const int STATUS = 116200002;

                }

            }

            /// <summary>
            /// Parameter IDs belong to BRARIVEL.THERMAL_DISPLACEMENT
            /// </summary>
            public static partial class THERMAL_DISPLACEMENT
            {
                /// <summary>
                /// Parameter IDs belong to BRARIVEL.THERMAL_DISPLACEMENT.CORRECTION
                /// </summary>
                public static partial class CORRECTION
                {
                    /// <summary> </summary>
                    /// <remarks>
                    /// VALUE <para>
                    /// Thermal Displacement Correction
                    /// </para></remarks>
                    public const int VALUE = 113020001;

                    /// <summary> </summary>
                    /// <remarks>
                    /// STATE <para>
                    /// Thermal Displacement Correction Status
                    /// </para></remarks>
                    public const int STATE = 113020002;

                }

                /// <summary>
                /// Parameter IDs belong to BRARIVEL.THERMAL_DISPLACEMENT.TEMPERATURE
                /// </summary>
                public static partial class TEMPERATURE
                {
                    /// <summary> </summary>
                    /// <remarks>
                    /// SENSOR_0 <para>
                    /// NC Internal 0
                    /// </para></remarks>
                    public const int SENSOR_0 = 113010001;

                    /// <summary> </summary>
                    /// <remarks>
                    /// SENSOR_1 <para>
                    /// NC Internal 1
                    /// </para></remarks>
                    public const int SENSOR_1 = 113010002;

                    /// <summary> </summary>
                    /// <remarks>
                    /// SENSOR_2 <para>
                    /// NC Internal 2
                    /// </para></remarks>
                    public const int SENSOR_2 = 113010003;

                    /// <summary> </summary>
                    /// <remarks>
                    /// SENSOR_3 <para>
                    /// NC Internal 3
                    /// </para></remarks>
                    public const int SENSOR_3 = 113010004;

                    /// <summary> </summary>
                    /// <remarks>
                    /// SENSOR_4 <para>
                    /// NC Internal 4
                    /// </para></remarks>
                    public const int SENSOR_4 = 113010005;

                    /// <summary> </summary>
                    /// <remarks>
                    /// SENSOR_5 <para>
                    /// NC Internal 5
                    /// </para></remarks>
                    public const int SENSOR_5 = 113010006;

                    /// <summary> </summary>
                    /// <remarks>
                    /// SENSOR_6 <para>
                    /// NC Internal 6
                    /// </para></remarks>
                    public const int SENSOR_6 = 113010007;

                    /// <summary> </summary>
                    /// <remarks>
                    /// SENSOR_7 <para>
                    /// NC Internal 7
                    /// </para></remarks>
                    public const int SENSOR_7 = 113010008;

                    /// <summary> </summary>
                    /// <remarks>
                    /// SENSOR_8 <para>
                    /// NC Internal 8
                    /// </para></remarks>
                    public const int SENSOR_8 = 113010009;

                    /// <summary> </summary>
                    /// <remarks>
                    /// SENSOR_9 <para>
                    /// NC Internal 9
                    /// </para></remarks>
                    public const int SENSOR_9 = 113010010;

                    /// <summary> </summary>
                    /// <remarks>
                    /// SENSOR_10 <para>
                    /// NC Internal 10
                    /// </para></remarks>
                    public const int SENSOR_10 = 113010011;

                    /// <summary> </summary>
                    /// <remarks>
                    /// SENSOR_11 <para>
                    /// Not used
                    /// </para></remarks>
                    public const int SENSOR_11 = 113010012;

                    /// <summary> </summary>
                    /// <remarks>
                    /// SENSOR_12 <para>
                    /// Environment 0
                    /// </para></remarks>
                    public const int SENSOR_12 = 113010013;

                    /// <summary> </summary>
                    /// <remarks>
                    /// SENSOR_13 <para>
                    /// Environment 1
                    /// </para></remarks>
                    public const int SENSOR_13 = 113010014;

                    /// <summary> </summary>
                    /// <remarks>
                    /// SENSOR_14 <para>
                    /// Environment 2
                    /// </para></remarks>
                    public const int SENSOR_14 = 113010015;

                    /// <summary> </summary>
                    /// <remarks>
                    /// SENSOR_15 <para>
                    /// Environment 3
                    /// </para></remarks>
                    public const int SENSOR_15 = 113010016;

                }

            }

            /// <summary>
            /// Parameter IDs belong to BRARIVEL.TOOL_ACT
            /// </summary>
            public static partial class TOOL_ACT
            {
                /// <summary> </summary>
                /// <remarks>
                /// NAME <para>
                /// actual tool name
                /// </para></remarks>
                public const int NAME = 106000001;

                /// <summary> </summary>
                /// <remarks>
                /// TYPE <para>
                /// actual tool type
                /// </para></remarks>
                public const int TYPE = 106000002;

                /// <summary> </summary>
                /// <remarks>
                /// LENGTH <para>
                /// actual tool length
                /// </para></remarks>
                public const int LENGTH = 106000003;

                /// <summary> </summary>
                /// <remarks>
                /// RADIUS <para>
                /// actual tool radius
                /// </para></remarks>
                public const int RADIUS = 106000004;

                /// <summary> </summary>
                /// <remarks>
                /// DUPLO_NR <para>
                /// actual tool duplo number
                /// </para></remarks>
                public const int DUPLO_NR = 106000005;

                /// <summary> </summary>
                /// <remarks>
                /// ACTIVE_EDGE <para>
                /// active edge
                /// </para></remarks>
                public const int ACTIVE_EDGE = 106000006;

                /// <summary> </summary>
                /// <remarks>
                /// NUMBER <para>
                /// number
                /// </para></remarks>
                public const int NUMBER = 106000007;

                /// <summary>
                /// Parameter IDs belong to BRARIVEL.TOOL_ACT.DESIRED_PARTS
                /// </summary>
                public static partial class DESIRED_PARTS
                {
                    /// <summary> </summary>
                    /// <remarks>
                    /// TOTAL <para>
                    /// total amount of parts
                    /// </para></remarks>
                    public const int TOTAL = 106010001;

                    /// <summary> </summary>
                    /// <remarks>
                    /// WARN <para>
                    /// pre warning
                    /// </para></remarks>
                    public const int WARN = 106010002;

                    /// <summary> </summary>
                    /// <remarks>
                    /// LEFT <para>
                    /// left amount of parts
                    /// </para></remarks>
                    public const int LEFT = 106010003;

                    /// <summary> </summary>
                    /// <remarks>
                    /// CURRENT <para>
                    /// current amount of parts
                    /// </para></remarks>
                    public const int CURRENT = 106010004;

                    /// <summary> </summary>
                    /// <remarks>
                    /// WARN2 <para>
                    /// prewarning 2
                    /// </para></remarks>
                    public const int WARN2 = 106010005;

                }

                /// <summary>
                /// Parameter IDs belong to BRARIVEL.TOOL_ACT.DESIRED_TIME
                /// </summary>
                public static partial class DESIRED_TIME
                {
                    /// <summary> </summary>
                    /// <remarks>
                    /// TOTAL <para>
                    /// total time in seconds
                    /// </para></remarks>
                    public const int TOTAL = 106020001;

                    /// <summary> </summary>
                    /// <remarks>
                    /// WARN <para>
                    /// preworning time [sec]
                    /// </para></remarks>
                    public const int WARN = 106020002;

                    /// <summary> </summary>
                    /// <remarks>
                    /// LEFT <para>
                    /// left time
                    /// </para></remarks>
                    public const int LEFT = 106020003;

                    /// <summary> </summary>
                    /// <remarks>
                    /// CURRENT <para>
                    /// current time
                    /// </para></remarks>
                    public const int CURRENT = 106020004;

                    /// <summary> </summary>
                    /// <remarks>
                    /// WARN2 <para>
                    /// Second Prewarning
                    /// </para></remarks>
                    public const int WARN2 = 106020005;

                }

                /// <summary>
                /// Parameter IDs belong to BRARIVEL.TOOL_ACT.DESIRED_WEAR
                /// </summary>
                public static partial class DESIRED_WEAR
                {
                    /// <summary> </summary>
                    /// <remarks>
                    /// TOTAL <para>
                    /// total wear value
                    /// </para></remarks>
                    public const int TOTAL = 106030001;

                    /// <summary> </summary>
                    /// <remarks>
                    /// WARN <para>
                    /// asked pre warning
                    /// </para></remarks>
                    public const int WARN = 106030002;

                    /// <summary> </summary>
                    /// <remarks>
                    /// LEFT <para>
                    /// asked left wear amount
                    /// </para></remarks>
                    public const int LEFT = 106030003;

                }

            }

            /// <summary>
            /// Parameter IDs belong to BRARIVEL.UMATI_SM
            /// </summary>
            public static partial class UMATI_SM
            {
                /// <summary>
                /// Unlike the other groups, which count from 0001, these IDs run consecutively from
                /// 110420200 to 110420203. A new entry here would follow at 110420204.
                /// </summary>
                public const int CURRENT_STATE = 110420200;

                /// <summary>
                /// Consecutive with CURRENT_STATE (110420200 + 1). Because this is a const, callers
                /// hold the number itself rather than a reference to this field.
                /// </summary>
                public const int LAST_STATE = 110420201;

                /// <summary>
                /// The third ID in the run (110420202), kept contiguous with its neighbours.
                /// </summary>
                public const int INTERRUPTION = 110420202;

                /// <summary>
                /// The last ID in the run (110420203). All four share prefix 1104202 and no other
                /// group in this file uses it.
                /// </summary>
                public const int ABORTION = 110420203;

            }

            /// <summary>
            /// Parameter IDs belong to BRARIVEL.WORK_CHUCK_STROKE
            /// </summary>
            public static partial class WORK_CHUCK_STROKE
            {
                /// <summary>
                /// Parameter IDs belong to BRARIVEL.WORK_CHUCK_STROKE.SPINDLE1
                /// </summary>
                public static partial class SPINDLE1
                {
                    /// <summary> </summary>
                    /// <remarks>
                    /// CHUCK_LINEAR_POSITION <para>
                    /// Measured linear positio of chucking
                    /// </para></remarks>
                    public const int CHUCK_LINEAR_POSITION = 114010001;

                    /// <summary> </summary>
                    /// <remarks>
                    /// CHUCK_LINEAR_POSITION_THRESHOLD <para>
                    /// Threshold of linear position of chucking
                    /// </para></remarks>
                    public const int CHUCK_LINEAR_POSITION_THRESHOLD = 114010002;

                }

                /// <summary>
                /// Parameter IDs belong to BRARIVEL.WORK_CHUCK_STROKE.SPINDLE2
                /// </summary>
                public static partial class SPINDLE2
                {
                    /// <summary> </summary>
                    /// <remarks>
                    /// CHUCK_LINEAR_POSITION <para>
                    /// Measured linear positio of chucking
                    /// </para></remarks>
                    public const int CHUCK_LINEAR_POSITION = 114020001;

                    /// <summary> </summary>
                    /// <remarks>
                    /// CHUCK_LINEAR_POSITION_THRESHOLD <para>
                    /// Threshold of linear position of chucking
                    /// </para></remarks>
                    public const int CHUCK_LINEAR_POSITION_THRESHOLD = 114020002;

                }

            }

        }

    }
}
