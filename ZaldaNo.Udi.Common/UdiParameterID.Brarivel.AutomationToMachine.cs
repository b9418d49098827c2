/*
 * Defines a tree of integer parameter IDs for BRARIVEL as nested static classes, so each ID is
 * read through a dotted path such as UdiParameterID.BRARIVEL.AUTOMATION.ACTIVE_JOB.ID. The classes
 * hold no state and no methods; each leaf is a public const int, and each nested class only groups
 * the leaves below it. Most values follow one digit layout: the first three digits pick the
 * top-level class, the next pair picks its child, the pair after that picks a grandchild, and the
 * last pair numbers the leaf. No two constants in this tree share a value, so each ID maps back to
 * one path.
 */
namespace ZaldaNo.Udi
{
    public static partial class UdiParameterID
    {
        public static partial class BRARIVEL
        {
            #region [paramater] COMPANY
            /// <summary>
            /// Sits directly under BRARIVEL rather than in a sub-tree, and no nested class here
            /// uses its 100 prefix. Because it is a const, the compiler copies the number into
            /// every assembly that reads it. Changing the value therefore takes effect only after
            /// those callers are rebuilt, not just this one.
            /// </summary>
            public const int COMPANY = 100000008;
            #endregion

            #region [tree] AUTOMATION
            /// <summary>
            /// Every value in this class starts with 107. The second digit pair picks the child
            /// class: 01 SYSTEM, 02 PLACES, 03 PALLETS, 04 ACTIVE_JOB, 05 MOVE, 06
            /// COPY_PALLET_DATA, 07 PALLET_DATA, 08 TOOL_HANDLING, and 09 for the class holding
            /// 107090001. The children are declared in name order, not value order. The next free
            /// pair therefore cannot be read off the last declaration.
            /// </summary>
            public static class AUTOMATION
            {
                #region [tree] ACTIVE_JOB
                /// <summary>
                /// Direct leaves take 1070400xx. The nested PRODUCED_PARTS and TIMES take 1070401xx
                /// and 1070402xx, so a grandchild claims the third digit pair and keeps the last
                /// pair for its own leaves.
                /// </summary>
                public static class ACTIVE_JOB
                {
                    #region [paramater] ID
                    /// <summary>
                    /// Traced through the layout: 107 picks AUTOMATION, 04 picks ACTIVE_JOB, 00
                    /// marks a direct leaf rather than a grandchild, and 01 numbers this leaf
                    /// first.
                    /// </summary>
                    public const int ID = 107040001;
                    #endregion

                    #region [paramater] PRIORITY
                    /// <summary>
                    /// A different ID from JOB.PRIORITY under the 112 prefix (112000008). When the
                    /// same name appears in two sub-trees it maps to two values, so the full path
                    /// decides which one a caller gets.
                    /// </summary>
                    public const int PRIORITY = 107040002;
                    #endregion

                    #region [paramater] PROG_NAME
                    public const int PROG_NAME = 107040003;
                    #endregion

                    #region [paramater] DESIRED_PARTS
                    /// <summary>
                    /// Leaf 04 is the last direct leaf of ACTIVE_JOB. A new direct leaf here would
                    /// take 107040005, which stays clear of the grandchild blocks because those
                    /// start at 107040101.
                    /// </summary>
                    public const int DESIRED_PARTS = 107040004;
                    #endregion

                    #region [tree] PRODUCED_PARTS
                    /// <summary>
                    /// Grandchild 01 of ACTIVE_JOB. IO is 107|04|01|01 = 107040101 and NIO is the
                    /// next leaf, 107040102.
                    /// </summary>
                    public static class PRODUCED_PARTS
                    {
                        #region [paramater] IO
                        public const int IO = 107040101;
                        #endregion

                        #region [paramater] NIO
                        public const int NIO = 107040102;
                        #endregion
                    }
                    #endregion

                    #region [tree] TIMES
                    /// <summary>
                    /// Grandchild 02 of ACTIVE_JOB, so its leaves are 1070402xx. A second class
                    /// named TIMES lives under JOB in the 112 tree. Inside ACTIVE_JOB, C# name
                    /// lookup finds the nearest enclosing declaration, so an unqualified TIMES here
                    /// means this class.
                    /// </summary>
                    public static class TIMES
                    {
                        #region [paramater] LAST_IO_PART
                        /// <summary>
                        /// The first leaf of TIMES, 107040201. It differs from PRODUCED_PARTS.IO
                        /// (107040101) only in the grandchild pair.
                        /// </summary>
                        public const int LAST_IO_PART = 107040201;
                        #endregion

                        #region [paramater] TOTAL
                        public const int TOTAL = 107040202;
                        #endregion
                    }
                    #endregion
                }
                #endregion

                #region [tree] COPY_PALLET_DATA
                /// <summary>
                /// Declared before MOVE because of name order, yet its child pair 06 is higher than
                /// MOVE's 05. Its FROM and TO (107060001 and 107060002) differ from MOVE.FROM and
                /// MOVE.TO (107050001 and 107050002) only in that pair.
                /// </summary>
                public static class COPY_PALLET_DATA
                {
                    #region [paramater] FROM
                    public const int FROM = 107060001;
                    #endregion

                    #region [paramater] TO
                    public const int TO = 107060002;
                    #endregion

                    #region [paramater] STATUS
                    /// <summary>
                    /// Leaf 03 of COPY_PALLET_DATA. It is a separate ID from PALLET_DATA.STATUS
                    /// (107070002), even though the class names are close.
                    /// </summary>
                    public const int STATUS = 107060003;
                    #endregion
                }
                #endregion

                #region [tree] MOVE
                /// <summary>
                /// Six direct leaves numbered 01 to 06 under 107|05|00, with no gaps. The next free
                /// leaf is therefore 107050007.
                /// </summary>
                public static class MOVE
                {
                    #region [paramater] FROM
                    public const int FROM = 107050001;
                    #endregion

                    #region [paramater] TO
                    public const int TO = 107050002;
                    #endregion

                    #region [paramater] START
                    public const int START = 107050003;
                    #endregion

                    #region [paramater] STATE
                    /// <summary>
                    /// STATE and READY are distinct IDs, 107050004 and 107050005. This tree gives
                    /// no link between them beyond their adjacent numbers.
                    /// </summary>
                    public const int STATE = 107050004;
                    #endregion

                    #region [paramater] READY
                    public const int READY = 107050005;
                    #endregion

                    #region [paramater] CANCEL
                    public const int CANCEL = 107050006;
                    #endregion
                }
                #endregion

                #region [tree] PALLETS
                /// <summary>
                /// Child 03 of AUTOMATION. The direct leaves start at leaf 03 and jump from 06 to
                /// 08, so the last pair is not a dense index: a loop from 107030001 upward would
                /// hit values that have no constant here. The grandchildren MACHINE, RIGGING and
                /// PART take pairs 01, 02 and 03.
                /// </summary>
                public static class PALLETS
                {
                    #region [paramater] COMMAND
                    public const int COMMAND = 107030003;
                    #endregion

                    #region [paramater] SOURCE_PLACE
                    public const int SOURCE_PLACE = 107030004;
                    #endregion

                    #region [paramater] TARGET_PLACE
                    public const int TARGET_PLACE = 107030005;
                    #endregion

                    #region [paramater] STATE
                    public const int STATE = 107030006;
                    #endregion

                    #region [paramater] FIXTURE
                    /// <summary>
                    /// Valued 107030008 although it follows STATE at 107030006. No constant in this
                    /// class uses 107030007.
                    /// </summary>
                    public const int FIXTURE = 107030008;
                    #endregion

                    #region [paramater] FREE_INT
                    /// <summary>
                    /// FREE_INT and FREE_REAL take the next two leaves, 09 and 10. They are the
                    /// highest direct leaves of PALLETS.
                    /// </summary>
                    public const int FREE_INT = 107030009;
                    #endregion

                    #region [paramater] FREE_REAL
                    public const int FREE_REAL = 107030010;
                    #endregion

                    #region [tree] MACHINE
                    /// <summary>
                    /// Grandchild 01 of PALLETS, so its leaves are 1070301xx. It shares its name
                    /// with BRARIVEL.MACHINE. Inside PALLETS, the simple name MACHINE binds to this
                    /// nested class by C# scope rules, not to the top-level one.
                    /// </summary>
                    public static class MACHINE
                    {
                        #region [paramater] STATE
                        public const int STATE = 107030101;
                        #endregion

                        #region [paramater] NUMBER
                        public const int NUMBER = 107030102;
                        #endregion

                        #region [paramater] CLAMPING
                        public const int CLAMPING = 107030103;
                        #endregion

                        #region [paramater] AUTO_MODE
                        /// <summary>
                        /// Valued 107030105 after CLAMPING at 103. Leaf 104 has no constant in this
                        /// class, so the leaf pairs here are not contiguous either.
                        /// </summary>
                        public const int AUTO_MODE = 107030105;
                        #endregion

                        #region [paramater] PALLET_PRESENT
                        public const int PALLET_PRESENT = 107030106;
                        #endregion

                        #region [paramater] PART_STATE
                        public const int PART_STATE = 107030107;
                        #endregion

                        #region [paramater] ALARM
                        public const int ALARM = 107030108;
                        #endregion

                        #region [paramater] E_STOP
                        public const int E_STOP = 107030109;
                        #endregion

                        #region [paramater] CHANGER_TYPE
                        public const int CHANGER_TYPE = 107030110;
                        #endregion

                        #region [paramater] CHANGER_SUB_TYPE
                        public const int CHANGER_SUB_TYPE = 107030111;
                        #endregion

                        #region [paramater] NC_START_ALLOWED
                        public const int NC_START_ALLOWED = 107030112;
                        #endregion

                        #region [paramater] NC_START_COMMAND
                        public const int NC_START_COMMAND = 107030113;
                        #endregion

                        #region [paramater] PALLET_CHANGE
                        public const int PALLET_CHANGE = 107030114;
                        #endregion

                        #region [paramater] PLACE_NR_TURN_STATION
                        /// <summary>
                        /// The last direct leaf of this MACHINE, at leaf 15. The next block used
                        /// inside 1070301xx starts at 21, where PROGRAM's leaves sit.
                        /// </summary>
                        public const int PLACE_NR_TURN_STATION = 107030115;
                        #endregion

                        #region [tree] PROGRAM
                        /// <summary>
                        /// A fourth level with no digit pair of its own: its leaves use 21 to 23
                        /// inside MACHINE's 1070301xx block. A new MACHINE leaf numbered 21, 22 or
                        /// 23 would clash with TYPE, NAME or FOLDER. The gap from 16 to 20 is the
                        /// room left for plain MACHINE leaves.
                        /// </summary>
                        public static class PROGRAM
                        {
                            #region [paramater] TYPE
                            /// <summary>
                            /// Uses the same leaf pair 21 as RIGGING.PROGRAM.TYPE (107030221). The
                            /// two differ only in the grandchild pair, 01 versus 02.
                            /// </summary>
                            public const int TYPE = 107030121;
                            #endregion

                            #region [paramater] NAME
                            public const int NAME = 107030122;
                            #endregion

                            #region [paramater] FOLDER
                            public const int FOLDER = 107030123;
                            #endregion
                        }
                        #endregion
                    }
                    #endregion

                    #region [tree] PART
                    /// <summary>
                    /// Grandchild 03 of PALLETS, declared before RIGGING (02) because siblings are
                    /// listed by name. Its one leaf is 107030301. It shares its name with PART
                    /// under the 112 tree.
                    /// </summary>
                    public static class PART
                    {
                        #region [paramater] STATE
                        public const int STATE = 107030301;
                        #endregion
                    }
                    #endregion

                    #region [tree] RIGGING
                    /// <summary>
                    /// Mirrors PALLETS.MACHINE. STATE, NUMBER and CLAMPING take leaves 01 to 03,
                    /// and PROGRAM takes 21 to 23. Matching members therefore differ by exactly
                    /// 100: MACHINE.NUMBER is 107030102 and RIGGING.NUMBER is 107030202.
                    /// </summary>
                    public static class RIGGING
                    {
                        #region [paramater] STATE
                        public const int STATE = 107030201;
                        #endregion

                        #region [paramater] NUMBER
                        public const int NUMBER = 107030202;
                        #endregion

                        #region [paramater] CLAMPING
                        public const int CLAMPING = 107030203;
                        #endregion

                        #region [tree] PROGRAM
                        /// <summary>
                        /// Folds into RIGGING's leaf pairs the same way MACHINE.PROGRAM does. Its
                        /// values, 107030221 to 107030223, sit inside the 1070302xx block.
                        /// </summary>
                        public static class PROGRAM
                        {
                            #region [paramater] TYPE
                            public const int TYPE = 107030221;
                            #endregion

                            #region [paramater] NAME
                            public const int NAME = 107030222;
                            #endregion

                            #region [paramater] FOLDER
                            public const int FOLDER = 107030223;
                            #endregion
                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion

                #region [tree] PALLET_DATA
                /// <summary>
                /// Child 07 of AUTOMATION, with eight contiguous leaves 01 to 08 and no
                /// grandchildren.
                /// </summary>
                public static class PALLET_DATA
                {
                    #region [paramater] NUMBER
                    /// <summary>
                    /// A different ID from PALLETS.MACHINE.NUMBER and RIGGING.NUMBER. Those sit
                    /// under child 03, while this one is 107070001 under child 07.
                    /// </summary>
                    public const int NUMBER = 107070001;
                    #endregion

                    #region [paramater] STATUS
                    public const int STATUS = 107070002;
                    #endregion

                    #region [paramater] HYDRAULIC_CLAMPING
                    public const int HYDRAULIC_CLAMPING = 107070003;
                    #endregion

                    #region [paramater] HYDRAULIC_PRESSURE
                    public const int HYDRAULIC_PRESSURE = 107070004;
                    #endregion

                    #region [paramater] HEAVY
                    public const int HEAVY = 107070005;
                    #endregion

                    #region [paramater] TURNING
                    public const int TURNING = 107070006;
                    #endregion

                    #region [paramater] WITHOUT_WATER
                    public const int WITHOUT_WATER = 107070007;
                    #endregion

                    #region [paramater] SMALL
                    public const int SMALL = 107070008;
                    #endregion
                }
                #endregion

                #region [tree] PLACES
                /// <summary>
                /// Child 02 of AUTOMATION. It has two direct leaves plus SHUTTLE at grandchild 01.
                /// </summary>
                public static class PLACES
                {
                    #region [paramater] STATE
                    public const int STATE = 107020001;
                    #endregion

                    #region [paramater] ASSIGN
                    public const int ASSIGN = 107020002;
                    #endregion

                    #region [tree] SHUTTLE
                    public static class SHUTTLE
                    {
                        #region [paramater] PLACE_NUM
                        /// <summary>
                        /// Traced: 107 | 02 PLACES | 01 SHUTTLE | 01 first leaf gives 107020101.
                        /// </summary>
                        public const int PLACE_NUM = 107020101;
                        #endregion
                    }
                    #endregion
                }
                #endregion

                #region [tree] ROBO2GO
                /// <summary>
                /// Holds a single flag ID in child pair 09 of AUTOMATION, the highest child pair in
                /// use there.
                /// </summary>
                public static class ROBO2GO
                {
                    #region [paramater] ACTIVE
                    public const int ACTIVE = 107090001;
                    #endregion
                }
                #endregion

                #region [tree] SYSTEM
                /// <summary>
                /// Child 01 of AUTOMATION. Direct leaves take 01 to 04 and then 10. The six
                /// grandchildren use pairs 01 (TST), 02 (SST), 03 (PS), 04 (PAL_MANAGER), 05
                /// (POS_CARRIER_ONE) and 06 (APC), but they are declared in name order starting
                /// with APC.
                /// </summary>
                public static class SYSTEM
                {
                    #region [paramater] STATE
                    public const int STATE = 107010001;
                    #endregion

                    #region [paramater] RIGGING_DOOR
                    public const int RIGGING_DOOR = 107010002;
                    #endregion

                    #region [paramater] ASIDE_IN_MACHINE
                    public const int ASIDE_IN_MACHINE = 107010003;
                    #endregion

                    #region [paramater] BSIDE_IN_MACHINE
                    public const int BSIDE_IN_MACHINE = 107010004;
                    #endregion

                    #region [paramater] EXT_NV_DEG
                    /// <summary>
                    /// Leaf 10, after BSIDE_IN_MACHINE at 04. No direct leaf of SYSTEM uses 05 to
                    /// 09.
                    /// </summary>
                    public const int EXT_NV_DEG = 107010010;
                    #endregion

                    #region [tree] APC
                    /// <summary>
                    /// Grandchild 06 of SYSTEM, although it is declared first among them. Its one
                    /// leaf is 107010601.
                    /// </summary>
                    public static class APC
                    {
                        #region [paramater] READY
                        public const int READY = 107010601;
                        #endregion
                    }
                    #endregion

                    #region [tree] PAL_MANAGER
                    /// <summary>
                    /// Grandchild 04 of SYSTEM, with five contiguous leaves from 107010401 to
                    /// 107010405.
                    /// </summary>
                    public static class PAL_MANAGER
                    {
                        #region [paramater] ACTIVE
                        public const int ACTIVE = 107010401;
                        #endregion

                        #region [paramater] RANGE_DATA
                        public const int RANGE_DATA = 107010402;
                        #endregion

                        #region [paramater] ABORT_JOBMODE
                        public const int ABORT_JOBMODE = 107010403;
                        #endregion

                        #region [paramater] ABORT_JOBS
                        public const int ABORT_JOBS = 107010404;
                        #endregion

                        #region [paramater] RANGE_DATA_SUCCESS
                        /// <summary>
                        /// Numbered 05, after the two abort leaves, not next to RANGE_DATA at 02.
                        /// Its position in the numbering does not pair it with RANGE_DATA.
                        /// </summary>
                        public const int RANGE_DATA_SUCCESS = 107010405;
                        #endregion
                    }
                    #endregion

                    #region [tree] POS_CARRIER_ONE
                    /// <summary>
                    /// Grandchild 05 of SYSTEM. ACTUAL and TARGET are leaves 01 and 02, so they
                    /// differ by one: 107010501 and 107010502.
                    /// </summary>
                    public static class POS_CARRIER_ONE
                    {
                        #region [paramater] ACTUAL
                        public const int ACTUAL = 107010501;
                        #endregion

                        #region [paramater] TARGET
                        public const int TARGET = 107010502;
                        #endregion
                    }
                    #endregion

                    #region [tree] PS
                    /// <summary>
                    /// Grandchild 03 of SYSTEM, with leaves 01 to 05. This and SST both define
                    /// READY, but the values differ in the grandchild pair: 107010301 here and
                    /// 107010201 there.
                    /// </summary>
                    public static class PS
                    {
                        #region [paramater] READY
                        public const int READY = 107010301;
                        #endregion

                        #region [paramater] AUTO_PWR_OFF_START
                        public const int AUTO_PWR_OFF_START = 107010302;
                        #endregion

                        #region [paramater] AUTO_PWR_OFF_STATE
                        public const int AUTO_PWR_OFF_STATE = 107010303;
                        #endregion

                        #region [paramater] TABLE_POSITION
                        public const int TABLE_POSITION = 107010304;
                        #endregion

                        #region [paramater] CHANGE_TABLE_POS
                        public const int CHANGE_TABLE_POS = 107010305;
                        #endregion
                    }
                    #endregion

                    #region [tree] SST
                    /// <summary>
                    /// Grandchild 02 of SYSTEM, with seven contiguous leaves 01 to 07. Both this
                    /// class and TST define PALLET_PRESENT, as 107010205 here and 107010102 there.
                    /// </summary>
                    public static class SST
                    {
                        #region [paramater] READY
                        public const int READY = 107010201;
                        #endregion

                        #region [paramater] DISABLED
                        public const int DISABLED = 107010202;
                        #endregion

                        #region [paramater] CLOSE_DOOR
                        public const int CLOSE_DOOR = 107010203;
                        #endregion

                        #region [paramater] POSITION_STEPS
                        public const int POSITION_STEPS = 107010204;
                        #endregion

                        #region [paramater] PALLET_PRESENT
                        /// <summary>
                        /// A different ID from PALLETS.MACHINE.PALLET_PRESENT (107030106) and
                        /// TST.PALLET_PRESENT. A caller has to use the full path to get this one.
                        /// </summary>
                        public const int PALLET_PRESENT = 107010205;
                        #endregion

                        #region [paramater] PART_STATE
                        public const int PART_STATE = 107010206;
                        #endregion

                        #region [paramater] DATA_EDIT
                        public const int DATA_EDIT = 107010207;
                        #endregion
                    }
                    #endregion

                    #region [tree] TST
                    /// <summary>
                    /// Grandchild 01 of SYSTEM, the lowest block at 1070101xx, though it is
                    /// declared last among SYSTEM's children.
                    /// </summary>
                    public static class TST
                    {
                        #region [paramater] READY
                        public const int READY = 107010101;
                        #endregion

                        #region [paramater] PALLET_PRESENT
                        public const int PALLET_PRESENT = 107010102;
                        #endregion
                    }
                    #endregion
                }
                #endregion

                #region [tree] TOOL_HANDLING
                /// <summary>
                /// Has no direct leaves, only LOAD_UNLOAD at grandchild 01. That makes ACTIVE the
                /// only ID under child 08.
                /// </summary>
                public static class TOOL_HANDLING
                {
                    #region [tree] LOAD_UNLOAD
                    public static class LOAD_UNLOAD
                    {
                        #region [paramater] ACTIVE
                        public const int ACTIVE = 107080101;
                        #endregion
                    }
                    #endregion
                }
                #endregion
            }
            #endregion

            #region [tree] AXIS
            /// <summary>
            /// Prefix 103. Direct leaves take 1030000xx, and the single child POS_LIMIT takes child
            /// pair 01, giving 1030100xx. Direct leaves run from 01 to 26 with 15 unused. A new
            /// direct leaf must pick 15 or 27 and up.
            /// </summary>
            public static class AXIS
            {
                #region [paramater] STATE
                public const int STATE = 103000001;
                #endregion

                #region [paramater] NAME
                public const int NAME = 103000002;
                #endregion

                #region [paramater] LOAD
                public const int LOAD = 103000003;
                #endregion

                #region [paramater] POWER
                public const int POWER = 103000004;
                #endregion

                #region [paramater] POSITION
                /// <summary>
                /// A separate ID from POSITION_REF and POSITION_REF_MEASURE, which sit at 16 and
                /// 18.
                /// </summary>
                public const int POSITION = 103000005;
                #endregion

                #region [paramater] UNIT
                public const int UNIT = 103000006;
                #endregion

                #region [paramater] MOTOR_TEMPERATURE
                public const int MOTOR_TEMPERATURE = 103000007;
                #endregion

                #region [paramater] WARN_LEVEL
                public const int WARN_LEVEL = 103000008;
                #endregion

                #region [paramater] TYPE
                public const int TYPE = 103000009;
                #endregion

                #region [paramater] CHANNEL
                public const int CHANNEL = 103000010;
                #endregion

                #region [paramater] IS_REAL
                public const int IS_REAL = 103000011;
                #endregion

                #region [paramater] ACTTOOLBASEPOS
                public const int ACTTOOLBASEPOS = 103000012;
                #endregion

                #region [paramater] DIST_TO_GO
                public const int DIST_TO_GO = 103000013;
                #endregion

                #region [paramater] VIRTUAL
                public const int VIRTUAL = 103000014;
                #endregion

                #region [paramater] POSITION_REF
                /// <summary>
                /// Leaf 16, following VIRTUAL at 14. No constant here uses 103000015.
                /// </summary>
                public const int POSITION_REF = 103000016;
                #endregion

                #region [paramater] GANTRY
                public const int GANTRY = 103000017;
                #endregion

                #region [paramater] POSITION_REF_MEASURE
                public const int POSITION_REF_MEASURE = 103000018;
                #endregion

                #region [paramater] ENCODER
                public const int ENCODER = 103000019;
                #endregion

                #region [paramater] CURRENT
                public const int CURRENT = 103000020;
                #endregion

                #region [paramater] REAL_LOAD
                public const int REAL_LOAD = 103000021;
                #endregion

                #region [paramater] FULL_NAME
                public const int FULL_NAME = 103000022;
                #endregion

                #region [paramater] MOTOR_TEMPERATURE_PER_AXIS
                public const int MOTOR_TEMPERATURE_PER_AXIS = 103000023;
                #endregion

                #region [paramater] MOTOR_ROTATION_SPEED
                public const int MOTOR_ROTATION_SPEED = 103000024;
                #endregion

                #region [paramater] FULL_NAME_ALL
                public const int FULL_NAME_ALL = 103000025;
                #endregion

                #region [paramater] INDICES
                /// <summary>
                /// The highest direct leaf of AXIS, 103000026. This tree has no wider range
                /// reserved for direct leaves; the pair format allows leaves up to 99 before
                /// 1030000xx would run into POS_LIMIT's 1030100xx.
                /// </summary>
                public const int INDICES = 103000026;
                #endregion

                #region [tree] POS_LIMIT
                /// <summary>
                /// Child 01 of AXIS. MIN and MAX are its leaves 01 and 02, so MAX = MIN + 1:
                /// 103010001 and 103010002.
                /// </summary>
                public static class POS_LIMIT
                {
                    #region [paramater] MIN
                    public const int MIN = 103010001;
                    #endregion

                    #region [paramater] MAX
                    public const int MAX = 103010002;
                    #endregion
                }
                #endregion
            }
            #endregion

            #region [tree] BLANK_VALUES
            /// <summary>
            /// Prefix 901, outside the 1xx range used by every other tree here, and the largest
            /// values in the file. Three runs of fifty: DOUBLE_n = 901101100 + n, WORD_n =
            /// 901102100 + n, and BOOL_n = 901103100 + n, so DOUBLE_7 = 901101107. The runs are
            /// 1000 apart, so a run could grow to n = 999 without touching the next. Nine-digit
            /// values stay below int.MaxValue, 2147483647.
            /// </summary>
            public static class BLANK_VALUES
            {
                #region [paramater] DOUBLE_1
                /// <summary>
                /// The first DOUBLE entry: 901101100 + 1. Its suffix starts at 01, not 00.
                /// </summary>
                public const int DOUBLE_1 = 901101101;
                #endregion

                #region [paramater] DOUBLE_2
                public const int DOUBLE_2 = 901101102;
                #endregion

                #region [paramater] DOUBLE_3
                public const int DOUBLE_3 = 901101103;
                #endregion

                #region [paramater] DOUBLE_4
                public const int DOUBLE_4 = 901101104;
                #endregion

                #region [paramater] DOUBLE_5
                public const int DOUBLE_5 = 901101105;
                #endregion

                #region [paramater] DOUBLE_6
                public const int DOUBLE_6 = 901101106;
                #endregion

                #region [paramater] DOUBLE_7
                public const int DOUBLE_7 = 901101107;
                #endregion

                #region [paramater] DOUBLE_8
                public const int DOUBLE_8 = 901101108;
                #endregion

                #region [paramater] DOUBLE_9
                public const int DOUBLE_9 = 901101109;
                #endregion

                #region [paramater] DOUBLE_10
                public const int DOUBLE_10 = 901101110;
                #endregion

                #region [paramater] DOUBLE_11
                public const int DOUBLE_11 = 901101111;
                #endregion

                #region [paramater] DOUBLE_12
                public const int DOUBLE_12 = 901101112;
                #endregion

                #region [paramater] DOUBLE_13
                public const int DOUBLE_13 = 901101113;
                #endregion

                #region [paramater] DOUBLE_14
                public const int DOUBLE_14 = 901101114;
                #endregion

                #region [paramater] DOUBLE_15
                public const int DOUBLE_15 = 901101115;
                #endregion

                #region [paramater] DOUBLE_16
                public const int DOUBLE_16 = 901101116;
                #endregion

                #region [paramater] DOUBLE_17
                public const int DOUBLE_17 = 901101117;
                #endregion

                #region [paramater] DOUBLE_18
                public const int DOUBLE_18 = 901101118;
                #endregion

                #region [paramater] DOUBLE_19
                public const int DOUBLE_19 = 901101119;
                #endregion

                #region [paramater] DOUBLE_20
                public const int DOUBLE_20 = 901101120;
                #endregion

                #region [paramater] DOUBLE_21
                public const int DOUBLE_21 = 901101121;
                #endregion

                #region [paramater] DOUBLE_22
                public const int DOUBLE_22 = 901101122;
                #endregion

                #region [paramater] DOUBLE_23
                public const int DOUBLE_23 = 901101123;
                #endregion

                #region [paramater] DOUBLE_24
                public const int DOUBLE_24 = 901101124;
                #endregion

                #region [paramater] DOUBLE_25
                /// <summary>
                /// Traced: 901101100 + 25 = 901101125. This follows the same formula as every
                /// DOUBLE_n in this class.
                /// </summary>
                public const int DOUBLE_25 = 901101125;
                #endregion

                #region [paramater] DOUBLE_26
                public const int DOUBLE_26 = 901101126;
                #endregion

                #region [paramater] DOUBLE_27
                public const int DOUBLE_27 = 901101127;
                #endregion

                #region [paramater] DOUBLE_28
                public const int DOUBLE_28 = 901101128;
                #endregion

                #region [paramater] DOUBLE_29
                public const int DOUBLE_29 = 901101129;
                #endregion

                #region [paramater] DOUBLE_30
                public const int DOUBLE_30 = 901101130;
                #endregion

                #region [paramater] DOUBLE_31
                public const int DOUBLE_31 = 901101131;
                #endregion

                #region [paramater] DOUBLE_32
                public const int DOUBLE_32 = 901101132;
                #endregion

                #region [paramater] DOUBLE_33
                public const int DOUBLE_33 = 901101133;
                #endregion

                #region [paramater] DOUBLE_34
                public const int DOUBLE_34 = 901101134;
                #endregion

                #region [paramater] DOUBLE_35
                public const int DOUBLE_35 = 901101135;
                #endregion

                #region [paramater] DOUBLE_36
                public const int DOUBLE_36 = 901101136;
                #endregion

                #region [paramater] DOUBLE_37
                public const int DOUBLE_37 = 901101137;
                #endregion

                #region [paramater] DOUBLE_38
                public const int DOUBLE_38 = 901101138;
                #endregion

                #region [paramater] DOUBLE_39
                public const int DOUBLE_39 = 901101139;
                #endregion

                #region [paramater] DOUBLE_40
                public const int DOUBLE_40 = 901101140;
                #endregion

                #region [paramater] DOUBLE_41
                public const int DOUBLE_41 = 901101141;
                #endregion

                #region [paramater] DOUBLE_42
                public const int DOUBLE_42 = 901101142;
                #endregion

                #region [paramater] DOUBLE_43
                public const int DOUBLE_43 = 901101143;
                #endregion

                #region [paramater] DOUBLE_44
                public const int DOUBLE_44 = 901101144;
                #endregion

                #region [paramater] DOUBLE_45
                public const int DOUBLE_45 = 901101145;
                #endregion

                #region [paramater] DOUBLE_46
                public const int DOUBLE_46 = 901101146;
                #endregion

                #region [paramater] DOUBLE_47
                public const int DOUBLE_47 = 901101147;
                #endregion

                #region [paramater] DOUBLE_48
                public const int DOUBLE_48 = 901101148;
                #endregion

                #region [paramater] DOUBLE_49
                public const int DOUBLE_49 = 901101149;
                #endregion

                #region [paramater] DOUBLE_50
                /// <summary>
                /// The last DOUBLE entry, 901101150. The next value used is WORD_1 at 901102101, so
                /// the runs are separate blocks, not one contiguous range.
                /// </summary>
                public const int DOUBLE_50 = 901101150;
                #endregion

                #region [paramater] WORD_1
                /// <summary>
                /// The WORD run restarts its suffix at 01 inside the 9011021xx block. WORD_1 and
                /// DOUBLE_1 differ by exactly 1000.
                /// </summary>
                public const int WORD_1 = 901102101;
                #endregion

                #region [paramater] WORD_2
                public const int WORD_2 = 901102102;
                #endregion

                #region [paramater] WORD_3
                public const int WORD_3 = 901102103;
                #endregion

                #region [paramater] WORD_4
                public const int WORD_4 = 901102104;
                #endregion

                #region [paramater] WORD_5
                public const int WORD_5 = 901102105;
                #endregion

                #region [paramater] WORD_6
                public const int WORD_6 = 901102106;
                #endregion

                #region [paramater] WORD_7
                public const int WORD_7 = 901102107;
                #endregion

                #region [paramater] WORD_8
                public const int WORD_8 = 901102108;
                #endregion

                #region [paramater] WORD_9
                public const int WORD_9 = 901102109;
                #endregion

                #region [paramater] WORD_10
                public const int WORD_10 = 901102110;
                #endregion

                #region [paramater] WORD_11
                public const int WORD_11 = 901102111;
                #endregion

                #region [paramater] WORD_12
                public const int WORD_12 = 901102112;
                #endregion

                #region [paramater] WORD_13
                public const int WORD_13 = 901102113;
                #endregion

                #region [paramater] WORD_14
                public const int WORD_14 = 901102114;
                #endregion

                #region [paramater] WORD_15
                public const int WORD_15 = 901102115;
                #endregion

                #region [paramater] WORD_16
                public const int WORD_16 = 901102116;
                #endregion

                #region [paramater] WORD_17
                public const int WORD_17 = 901102117;
                #endregion

                #region [paramater] WORD_18
                public const int WORD_18 = 901102118;
                #endregion

                #region [paramater] WORD_19
                public const int WORD_19 = 901102119;
                #endregion

                #region [paramater] WORD_20
                public const int WORD_20 = 901102120;
                #endregion

                #region [paramater] WORD_21
                public const int WORD_21 = 901102121;
                #endregion

                #region [paramater] WORD_22
                public const int WORD_22 = 901102122;
                #endregion

                #region [paramater] WORD_23
                public const int WORD_23 = 901102123;
                #endregion

                #region [paramater] WORD_24
                public const int WORD_24 = 901102124;
                #endregion

                #region [paramater] WORD_25
                /// <summary>
                /// Traced: 901102100 + 25 = 901102125, which is DOUBLE_25 plus 1000.
                /// </summary>
                public const int WORD_25 = 901102125;
                #endregion

                #region [paramater] WORD_26
                public const int WORD_26 = 901102126;
                #endregion

                #region [paramater] WORD_27
                public const int WORD_27 = 901102127;
                #endregion

                #region [paramater] WORD_28
                public const int WORD_28 = 901102128;
                #endregion

                #region [paramater] WORD_29
                public const int WORD_29 = 901102129;
                #endregion

                #region [paramater] WORD_30
                public const int WORD_30 = 901102130;
                #endregion

                #region [paramater] WORD_31
                public const int WORD_31 = 901102131;
                #endregion

                #region [paramater] WORD_32
                public const int WORD_32 = 901102132;
                #endregion

                #region [paramater] WORD_33
                public const int WORD_33 = 901102133;
                #endregion

                #region [paramater] WORD_34
                public const int WORD_34 = 901102134;
                #endregion

                #region [paramater] WORD_35
                public const int WORD_35 = 901102135;
                #endregion

                #region [paramater] WORD_36
                public const int WORD_36 = 901102136;
                #endregion

                #region [paramater] WORD_37
                public const int WORD_37 = 901102137;
                #endregion

                #region [paramater] WORD_38
                public const int WORD_38 = 901102138;
                #endregion

                #region [paramater] WORD_39
                public const int WORD_39 = 901102139;
                #endregion

                #region [paramater] WORD_40
                public const int WORD_40 = 901102140;
                #endregion

                #region [paramater] WORD_41
                public const int WORD_41 = 901102141;
                #endregion

                #region [paramater] WORD_42
                public const int WORD_42 = 901102142;
                #endregion

                #region [paramater] WORD_43
                public const int WORD_43 = 901102143;
                #endregion

                #region [paramater] WORD_44
                public const int WORD_44 = 901102144;
                #endregion

                #region [paramater] WORD_45
                public const int WORD_45 = 901102145;
                #endregion

                #region [paramater] WORD_46
                public const int WORD_46 = 901102146;
                #endregion

                #region [paramater] WORD_47
                public const int WORD_47 = 901102147;
                #endregion

                #region [paramater] WORD_48
                public const int WORD_48 = 901102148;
                #endregion

                #region [paramater] WORD_49
                public const int WORD_49 = 901102149;
                #endregion

                #region [paramater] WORD_50
                /// <summary>
                /// The last WORD entry, 901102150. It ends the second run at the same suffix as
                /// DOUBLE_50.
                /// </summary>
                public const int WORD_50 = 901102150;
                #endregion

                #region [paramater] BOOL_1
                /// <summary>
                /// The BOOL run begins the third block at 901103101. It is WORD_1 plus 1000 and
                /// DOUBLE_1 plus 2000.
                /// </summary>
                public const int BOOL_1 = 901103101;
                #endregion

                #region [paramater] BOOL_2
                public const int BOOL_2 = 901103102;
                #endregion

                #region [paramater] BOOL_3
                public const int BOOL_3 = 901103103;
                #endregion

                #region [paramater] BOOL_4
                public const int BOOL_4 = 901103104;
                #endregion

                #region [paramater] BOOL_5
                public const int BOOL_5 = 901103105;
                #endregion

                #region [paramater] BOOL_6
                public const int BOOL_6 = 901103106;
                #endregion

                #region [paramater] BOOL_7
                public const int BOOL_7 = 901103107;
                #endregion

                #region [paramater] BOOL_8
                public const int BOOL_8 = 901103108;
                #endregion

                #region [paramater] BOOL_9
                public const int BOOL_9 = 901103109;
                #endregion

                #region [paramater] BOOL_10
                public const int BOOL_10 = 901103110;
                #endregion

                #region [paramater] BOOL_11
                public const int BOOL_11 = 901103111;
                #endregion

                #region [paramater] BOOL_12
                public const int BOOL_12 = 901103112;
                #endregion

                #region [paramater] BOOL_13
                public const int BOOL_13 = 901103113;
                #endregion

                #region [paramater] BOOL_14
                public const int BOOL_14 = 901103114;
                #endregion

                #region [paramater] BOOL_15
                public const int BOOL_15 = 901103115;
                #endregion

                #region [paramater] BOOL_16
                public const int BOOL_16 = 901103116;
                #endregion

                #region [paramater] BOOL_17
                public const int BOOL_17 = 901103117;
                #endregion

                #region [paramater] BOOL_18
                public const int BOOL_18 = 901103118;
                #endregion

                #region [paramater] BOOL_19
                public const int BOOL_19 = 901103119;
                #endregion

                #region [paramater] BOOL_20
                public const int BOOL_20 = 901103120;
                #endregion

                #region [paramater] BOOL_21
                public const int BOOL_21 = 901103121;
                #endregion

                #region [paramater] BOOL_22
                public const int BOOL_22 = 901103122;
                #endregion

                #region [paramater] BOOL_23
                public const int BOOL_23 = 901103123;
                #endregion

                #region [paramater] BOOL_24
                public const int BOOL_24 = 901103124;
                #endregion

                #region [paramater] BOOL_25
                /// <summary>
                /// Traced: 901103100 + 25 = 901103125, which is WORD_25 plus 1000.
                /// </summary>
                public const int BOOL_25 = 901103125;
                #endregion

                #region [paramater] BOOL_26
                public const int BOOL_26 = 901103126;
                #endregion

                #region [paramater] BOOL_27
                public const int BOOL_27 = 901103127;
                #endregion

                #region [paramater] BOOL_28
                public const int BOOL_28 = 901103128;
                #endregion

                #region [paramater] BOOL_29
                public const int BOOL_29 = 901103129;
                #endregion

                #region [paramater] BOOL_30
                public const int BOOL_30 = 901103130;
                #endregion

                #region [paramater] BOOL_31
                public const int BOOL_31 = 901103131;
                #endregion

                #region [paramater] BOOL_32
                public const int BOOL_32 = 901103132;
                #endregion

                #region [paramater] BOOL_33
                public const int BOOL_33 = 901103133;
                #endregion

                #region [paramater] BOOL_34
                public const int BOOL_34 = 901103134;
                #endregion

                #region [paramater] BOOL_35
                public const int BOOL_35 = 901103135;
                #endregion

                #region [paramater] BOOL_36
                public const int BOOL_36 = 901103136;
                #endregion

                #region [paramater] BOOL_37
                public const int BOOL_37 = 901103137;
                #endregion

                #region [paramater] BOOL_38
                public const int BOOL_38 = 901103138;
                #endregion

                #region [paramater] BOOL_39
                public const int BOOL_39 = 901103139;
                #endregion

                #region [paramater] BOOL_40
                public const int BOOL_40 = 901103140;
                #endregion

                #region [paramater] BOOL_41
                public const int BOOL_41 = 901103141;
                #endregion

                #region [paramater] BOOL_42
                public const int BOOL_42 = 901103142;
                #endregion

                #region [paramater] BOOL_43
                public const int BOOL_43 = 901103143;
                #endregion

                #region [paramater] BOOL_44
                public const int BOOL_44 = 901103144;
                #endregion

                #region [paramater] BOOL_45
                public const int BOOL_45 = 901103145;
                #endregion

                #region [paramater] BOOL_46
                public const int BOOL_46 = 901103146;
                #endregion

                #region [paramater] BOOL_47
                public const int BOOL_47 = 901103147;
                #endregion

                #region [paramater] BOOL_48
                public const int BOOL_48 = 901103148;
                #endregion

                #region [paramater] BOOL_49
                public const int BOOL_49 = 901103149;
                #endregion

                #region [paramater] BOOL_50
                /// <summary>
                /// The last BOOL entry and the largest value in the file, 901103150.
                /// </summary>
                public const int BOOL_50 = 901103150;
                #endregion
            }
            #endregion

            #region [tree] CELOS
            /// <summary>
            /// Prefix 109. Direct leaves take 1090000xx and skip 02 and 03 after CONFIGURATION. The
            /// children HDW_HOME_BUTTON and DATA take child pairs 01 and 02, while name order
            /// declares DATA first.
            /// </summary>
            public static class CELOS
            {
                #region [paramater] CONFIGURATION
                public const int CONFIGURATION = 109000001;
                #endregion

                #region [paramater] SHUTDOWN
                /// <summary>
                /// Leaf 04, the first direct leaf after CONFIGURATION. From here, direct leaves run
                /// without gaps to 11.
                /// </summary>
                public const int SHUTDOWN = 109000004;
                #endregion

                #region [paramater] VERSION
                public const int VERSION = 109000005;
                #endregion

                #region [paramater] PRESENT
                public const int PRESENT = 109000006;
                #endregion

                #region [paramater] ACTIVATION
                public const int ACTIVATION = 109000007;
                #endregion

                #region [paramater] SHUTDOWN_PROHIBITED
                /// <summary>
                /// A separate ID, 109000008, from SHUTDOWN at 109000004. The tree itself does not
                /// link the two.
                /// </summary>
                public const int SHUTDOWN_PROHIBITED = 109000008;
                #endregion

                #region [paramater] ALIVE
                public const int ALIVE = 109000009;
                #endregion

                #region [paramater] MAKE_SERVICE_FILE
                public const int MAKE_SERVICE_FILE = 109000010;
                #endregion

                #region [paramater] SERVICE_FILE_PATH
                /// <summary>
                /// Leaf 11, directly after MAKE_SERVICE_FILE at 10. These are the two highest
                /// direct leaves of this class.
                /// </summary>
                public const int SERVICE_FILE_PATH = 109000011;
                #endregion

                #region [tree] DATA
                /// <summary>
                /// Child 02 of the 109 tree, with one leaf, 109020001.
                /// </summary>
                public static class DATA
                {
                    #region [paramater] USE_NC_PRG_COUNT
                    public const int USE_NC_PRG_COUNT = 109020001;
                    #endregion
                }
                #endregion

                #region [tree] HDW_HOME_BUTTON
                /// <summary>
                /// Child 01 of the 109 tree. PRESENT and PRESSED are 109010001 and 109010002.
                /// PRESENT is also the name of direct leaf 06 of the enclosing class; inside this
                /// class, the simple name refers to this leaf.
                /// </summary>
                public static class HDW_HOME_BUTTON
                {
                    #region [paramater] PRESENT
                    public const int PRESENT = 109010001;
                    #endregion

                    #region [paramater] PRESSED
                    public const int PRESSED = 109010002;
                    #endregion
                }
                #endregion
            }
            #endregion

            #region [tree] CELOS_ADD
            /// <summary>
            /// Holds one ID, 110434243, under the 110 prefix that LASER also uses. It lies far from
            /// LASER's 1100000xx and 1100100xx values, so the two classes do not overlap despite
            /// the shared first three digits.
            /// </summary>
            public static class CELOS_ADD
            {
                #region [paramater] SK_SYSTEM
                public const int SK_SYSTEM = 110434243;
                #endregion
            }
            #endregion

            #region [tree] CELOS_DATA
            /// <summary>
            /// Prefix 112. JOB uses child pair 00, the slot that direct leaves take elsewhere, and
            /// PART uses 01. Both children have one grandchild at pair 01: JOB.TIMES at 1120001xx
            /// and PART.SETUP at 1120101xx.
            /// </summary>
            public static class CELOS_DATA
            {
                #region [tree] JOB
                /// <summary>
                /// Leaves 01 to 08 and then 10 and 11. No constant uses 112000009.
                /// </summary>
                public static class JOB
                {
                    #region [paramater] JOB_NAME
                    public const int JOB_NAME = 112000001;
                    #endregion

                    #region [paramater] CLIENT_NAME
                    public const int CLIENT_NAME = 112000002;
                    #endregion

                    #region [paramater] CUSTOM_0
                    /// <summary>
                    /// CUSTOM_0 to CUSTOM_3 take leaves 03 to 06, so CUSTOM_n = 112000003 + n. For
                    /// example, CUSTOM_2 = 112000005. The suffix starts at 0 while the leaf starts
                    /// at 03.
                    /// </summary>
                    public const int CUSTOM_0 = 112000003;
                    #endregion

                    #region [paramater] CUSTOM_1
                    public const int CUSTOM_1 = 112000004;
                    #endregion

                    #region [paramater] CUSTOM_2
                    public const int CUSTOM_2 = 112000005;
                    #endregion

                    #region [paramater] CUSTOM_3
                    public const int CUSTOM_3 = 112000006;
                    #endregion

                    #region [paramater] MATERIAL
                    public const int MATERIAL = 112000007;
                    #endregion

                    #region [paramater] PRIORITY
                    /// <summary>
                    /// A different ID from ACTIVE_JOB.PRIORITY (107040002) in the 107 tree.
                    /// </summary>
                    public const int PRIORITY = 112000008;
                    #endregion

                    #region [paramater] AVAILABLE_QUANTITY
                    /// <summary>
                    /// Leaf 10 follows PRIORITY at 08. DESIRED_QUANTITY comes next at 11.
                    /// </summary>
                    public const int AVAILABLE_QUANTITY = 112000010;
                    #endregion

                    #region [paramater] DESIRED_QUANTITY
                    /// <summary>
                    /// A separate ID from ACTIVE_JOB.DESIRED_PARTS (107040004).
                    /// </summary>
                    public const int DESIRED_QUANTITY = 112000011;
                    #endregion

                    #region [tree] TIMES
                    /// <summary>
                    /// Grandchild 01 of JOB, so its values are 1120001xx. The two ALLOWED dates
                    /// take leaves 01 and 02, and the two PLANNED times take 03 and 04.
                    /// </summary>
                    public static class TIMES
                    {
                        #region [paramater] ALLOWED_START_DATE
                        public const int ALLOWED_START_DATE = 112000101;
                        #endregion

                        #region [paramater] ALLOWED_END_DATE
                        public const int ALLOWED_END_DATE = 112000102;
                        #endregion

                        #region [paramater] PLANNED_START_TIME
                        public const int PLANNED_START_TIME = 112000103;
                        #endregion

                        #region [paramater] PLANNED_END_TIME
                        public const int PLANNED_END_TIME = 112000104;
                        #endregion
                    }
                    #endregion
                }
                #endregion

                #region [tree] PART
                /// <summary>
                /// Has no direct leaves, only SETUP at grandchild 01. It shares its name with
                /// AUTOMATION.PALLETS.PART, whose value is 107030301.
                /// </summary>
                public static class PART
                {
                    #region [tree] SETUP
                    /// <summary>
                    /// Traced: 112 | 01 PART | 01 SETUP | leaf gives 112010101 for NAME. Six
                    /// contiguous leaves run to 112010106.
                    /// </summary>
                    public static class SETUP
                    {
                        #region [paramater] NAME
                        public const int NAME = 112010101;
                        #endregion

                        #region [paramater] ID
                        public const int ID = 112010102;
                        #endregion

                        #region [paramater] TRGT_SETTING_UP_TIME
                        public const int TRGT_SETTING_UP_TIME = 112010103;
                        #endregion

                        #region [paramater] TRGT_PROCESSING_TIME
                        public const int TRGT_PROCESSING_TIME = 112010104;
                        #endregion

                        #region [paramater] FINISHED_QUANTITY
                        /// <summary>
                        /// FINISHED_QUANTITY and FAILED_QUANTITY are adjacent leaves 05 and 06.
                        /// They are different IDs from JOB's AVAILABLE_QUANTITY and
                        /// DESIRED_QUANTITY.
                        /// </summary>
                        public const int FINISHED_QUANTITY = 112010105;
                        #endregion

                        #region [paramater] FAILED_QUANTITY
                        public const int FAILED_QUANTITY = 112010106;
                        #endregion
                    }
                    #endregion
                }
                #endregion
            }
            #endregion

            #region [tree] DCU
            /// <summary>
            /// Prefix 117. The child pairs are TEMPERATURE_DCU 01, DAQT 02, DAQF 03, SENSOR_PACKAGE
            /// 04 and DAQH 05. Declaration follows name order, so value order differs.
            /// </summary>
            public static class DCU
            {
                #region [tree] DAQF
                public static class DAQF
                {
                    #region [paramater] COLLECT_TRIGGER
                    /// <summary>
                    /// Child 03 of this tree, with one leaf, 117030001.
                    /// </summary>
                    public const int COLLECT_TRIGGER = 117030001;
                    #endregion
                }
                #endregion

                #region [tree] DAQH
                /// <summary>
                /// Child 05, the highest child pair in this tree, with four contiguous leaves 01 to
                /// 04.
                /// </summary>
                public static class DAQH
                {
                    #region [paramater] HEAT_FLOW
                    public const int HEAT_FLOW = 117050001;
                    #endregion

                    #region [paramater] THERMOCOUPLE_TEMPERATURE
                    public const int THERMOCOUPLE_TEMPERATURE = 117050002;
                    #endregion

                    #region [paramater] SGS_DISPLACEMENT
                    /// <summary>
                    /// SGS_DISPLACEMENT and SGS_TEMPERATURE are leaves 03 and 04, directly after
                    /// the two leaves at 01 and 02.
                    /// </summary>
                    public const int SGS_DISPLACEMENT = 117050003;
                    #endregion

                    #region [paramater] SGS_TEMPERATURE
                    public const int SGS_TEMPERATURE = 117050004;
                    #endregion
                }
                #endregion

                #region [tree] DAQT
                public static class DAQT
                {
                    #region [paramater] GENERAL
                    /// <summary>
                    /// Child 02, with one leaf, 117020001.
                    /// </summary>
                    public const int GENERAL = 117020001;
                    #endregion
                }
                #endregion

                #region [tree] SENSOR_PACKAGE
                public static class SENSOR_PACKAGE
                {
                    #region [paramater] TYPE
                    /// <summary>
                    /// Child 04, with one leaf, 117040001.
                    /// </summary>
                    public const int TYPE = 117040001;
                    #endregion
                }
                #endregion

                #region [tree] TEMPERATURE_DCU
                public static class TEMPERATURE_DCU
                {
                    #region [paramater] MEASURED_VALUE
                    /// <summary>
                    /// Child 01, with one leaf, 117010001. This class is declared last in the tree,
                    /// yet its values are the lowest.
                    /// </summary>
                    public const int MEASURED_VALUE = 117010001;
                    #endregion
                }
                #endregion
            }
            #endregion

            #region [tree] DEV_TEST
            /// <summary>
            /// START and STOP are consecutive, 110424242 and 110424243. They share the 110 prefix
            /// with LASER but lie outside LASER's blocks. They do not follow the zero-filled
            /// child/grandchild layout seen in most other classes.
            /// </summary>
            public static class DEV_TEST
            {
                #region [paramater] START
                public const int START = 110424242;
                #endregion

                #region [paramater] STOP
                public const int STOP = 110424243;
                #endregion
            }
            #endregion

            #region [tree] EASY_TOOL_MON
            /// <summary>
            /// Prefix 115. It has eighteen contiguous direct leaves 01 to 18 and no child classes,
            /// so the next free leaf is 115000019.
            /// </summary>
            public static class EASY_TOOL_MON
            {
                #region [paramater] ACTIVE
                public const int ACTIVE = 115000001;
                #endregion

                #region [paramater] TOOL_NAME
                public const int TOOL_NAME = 115000002;
                #endregion

                #region [paramater] EDGE_NR
                public const int EDGE_NR = 115000003;
                #endregion

                #region [paramater] MONITORING_STATE
                public const int MONITORING_STATE = 115000004;
                #endregion

                #region [paramater] MON_AXIS
                public const int MON_AXIS = 115000005;
                #endregion

                #region [paramater] MACH_TYP
                public const int MACH_TYP = 115000006;
                #endregion

                #region [paramater] BREAKAGE_LIMIT
                /// <summary>
                /// BREAKAGE_LIMIT, WEAR_LIMIT and LACK_LIMIT sit at 07, 09 and 11, alternating with
                /// ACT_LOAD at 08 and TEACH_VAL at 10. This numbering does not group the limits
                /// together.
                /// </summary>
                public const int BREAKAGE_LIMIT = 115000007;
                #endregion

                #region [paramater] ACT_LOAD
                public const int ACT_LOAD = 115000008;
                #endregion

                #region [paramater] WEAR_LIMIT
                public const int WEAR_LIMIT = 115000009;
                #endregion

                #region [paramater] TEACH_VAL
                public const int TEACH_VAL = 115000010;
                #endregion

                #region [paramater] LACK_LIMIT
                public const int LACK_LIMIT = 115000011;
                #endregion

                #region [paramater] ACT_VAL
                public const int ACT_VAL = 115000012;
                #endregion

                #region [paramater] REG_STATE
                public const int REG_STATE = 115000013;
                #endregion

                #region [paramater] MARKER
                public const int MARKER = 115000014;
                #endregion

                #region [paramater] ENABLE_PARAM_SU
                /// <summary>
                /// The three ENABLE_PARAM leaves are consecutive, 15 to 17. The name suffixes SU,
                /// IU and RU are kept as written.
                /// </summary>
                public const int ENABLE_PARAM_SU = 115000015;
                #endregion

                #region [paramater] ENABLE_PARAM_IU
                public const int ENABLE_PARAM_IU = 115000016;
                #endregion

                #region [paramater] ENABLE_PARAM_RU
                public const int ENABLE_PARAM_RU = 115000017;
                #endregion

                #region [paramater] EASY_STATUS
                public const int EASY_STATUS = 115000018;
                #endregion
            }
            #endregion

            #region [tree] ENERGY_SAVING
            /// <summary>
            /// Prefix 108. The only direct leaves are 06, 12 and 16. The thirteen child classes
            /// take pairs 01 to 13, declared in name order: AVAILABILITY 01, MODULE_STATES 02,
            /// SYSTEM_STATES 03, STATE_TRIGGERS 04, WAKEUP_INFO 05, the three TIMER_VAL classes 06
            /// to 08, WAKE_UP_CFG 09, WARM_UP_CONFIG 10, RESERVE 11, SCRATCHPAD 12 and GREEN_MODE
            /// 13.
            /// </summary>
            public static class ENERGY_SAVING
            {
                #region [paramater] NUM_OF_CHANNELS
                public const int NUM_OF_CHANNELS = 108000006;
                #endregion

                #region [paramater] ENABLE_GREEN_MODE
                /// <summary>
                /// Leaf 12, a different ID from GREEN_MODE.STATUS (108130001) in child 13.
                /// </summary>
                public const int ENABLE_GREEN_MODE = 108000012;
                #endregion

                #region [paramater] MEASURING_TRIGGER
                public const int MEASURING_TRIGGER = 108000016;
                #endregion

                #region [tree] AVAILABILITY
                /// <summary>
                /// Child 01. Its first four leaves use the same leaf order as MODULE_STATES,
                /// STATE_TRIGGERS and the TIMER_VAL classes: 01 screen, 02 light, 03 pneumatics, 04
                /// machine. The same unit therefore differs across those classes only in the child
                /// pair; for example, MODULE_STATES.LIGHT_IS_ON is 108020002 and
                /// STATE_TRIGGERS.SET_LIGHT_ON is 108040002.
                /// </summary>
                public static class AVAILABILITY
                {
                    #region [paramater] SCREEN_ENABLED
                    public const int SCREEN_ENABLED = 108010001;
                    #endregion

                    #region [paramater] LIGHT_ENABLED
                    public const int LIGHT_ENABLED = 108010002;
                    #endregion

                    #region [paramater] PNEUMATICS_ENABLED
                    public const int PNEUMATICS_ENABLED = 108010003;
                    #endregion

                    #region [paramater] MACHINE_ENABLED
                    public const int MACHINE_ENABLED = 108010004;
                    #endregion

                    #region [paramater] SHOW_COUNTERS
                    /// <summary>
                    /// SHOW_COUNTERS and PNEUMATIC_HANDLING, at 05 and 06, extend past the
                    /// four-unit pattern. No sibling class has a leaf matching them.
                    /// </summary>
                    public const int SHOW_COUNTERS = 108010005;
                    #endregion

                    #region [paramater] PNEUMATIC_HANDLING
                    public const int PNEUMATIC_HANDLING = 108010006;
                    #endregion
                }
                #endregion

                #region [tree] GREEN_MODE
                /// <summary>
                /// Child 13, the highest child pair of the 108 tree, with one leaf, 108130001.
                /// </summary>
                public static class GREEN_MODE
                {
                    #region [paramater] STATUS
                    public const int STATUS = 108130001;
                    #endregion
                }
                #endregion

                #region [tree] MODULE_STATES
                /// <summary>
                /// Child 02. Its leaves 01 to 04 follow the screen, light, pneumatics, machine
                /// order.
                /// </summary>
                public static class MODULE_STATES
                {
                    #region [paramater] SCREEN_IS_ON
                    public const int SCREEN_IS_ON = 108020001;
                    #endregion

                    #region [paramater] LIGHT_IS_ON
                    public const int LIGHT_IS_ON = 108020002;
                    #endregion

                    #region [paramater] PNEUMATICS_IS_ON
                    public const int PNEUMATICS_IS_ON = 108020003;
                    #endregion

                    #region [paramater] MACHINE_IS_ON
                    public const int MACHINE_IS_ON = 108020004;
                    #endregion
                }
                #endregion

                #region [tree] RESERVE
                /// <summary>
                /// Child 11. RESERVEn = 108110000 + n for n from 1 to 8, so RESERVE5 = 108110005.
                /// </summary>
                public static class RESERVE
                {
                    #region [paramater] RESERVE1
                    public const int RESERVE1 = 108110001;
                    #endregion

                    #region [paramater] RESERVE2
                    public const int RESERVE2 = 108110002;
                    #endregion

                    #region [paramater] RESERVE3
                    public const int RESERVE3 = 108110003;
                    #endregion

                    #region [paramater] RESERVE4
                    public const int RESERVE4 = 108110004;
                    #endregion

                    #region [paramater] RESERVE5
                    public const int RESERVE5 = 108110005;
                    #endregion

                    #region [paramater] RESERVE6
                    public const int RESERVE6 = 108110006;
                    #endregion

                    #region [paramater] RESERVE7
                    public const int RESERVE7 = 108110007;
                    #endregion

                    #region [paramater] RESERVE8
                    public const int RESERVE8 = 108110008;
                    #endregion
                }
                #endregion

                #region [tree] SCRATCHPAD
                /// <summary>
                /// Child 12. SP_BIT1 to SP_BIT32 take leaves 01 to 32, and SP_DWORD1 to SP_DWORD16
                /// continue at 33 to 48. So SP_BITn = 108120000 + n and SP_DWORDn = 108120032 + n.
                /// The two-digit leaf pair leaves room up to 99 in this block.
                /// </summary>
                public static class SCRATCHPAD
                {
                    #region [paramater] SP_BIT1
                    public const int SP_BIT1 = 108120001;
                    #endregion

                    #region [paramater] SP_BIT2
                    public const int SP_BIT2 = 108120002;
                    #endregion

                    #region [paramater] SP_BIT3
                    public const int SP_BIT3 = 108120003;
                    #endregion

                    #region [paramater] SP_BIT4
                    public const int SP_BIT4 = 108120004;
                    #endregion

                    #region [paramater] SP_BIT5
                    public const int SP_BIT5 = 108120005;
                    #endregion

                    #region [paramater] SP_BIT6
                    public const int SP_BIT6 = 108120006;
                    #endregion

                    #region [paramater] SP_BIT7
                    public const int SP_BIT7 = 108120007;
                    #endregion

                    #region [paramater] SP_BIT8
                    public const int SP_BIT8 = 108120008;
                    #endregion

                    #region [paramater] SP_BIT9
                    public const int SP_BIT9 = 108120009;
                    #endregion

                    #region [paramater] SP_BIT10
                    public const int SP_BIT10 = 108120010;
                    #endregion

                    #region [paramater] SP_BIT11
                    public const int SP_BIT11 = 108120011;
                    #endregion

                    #region [paramater] SP_BIT12
                    public const int SP_BIT12 = 108120012;
                    #endregion

                    #region [paramater] SP_BIT13
                    public const int SP_BIT13 = 108120013;
                    #endregion

                    #region [paramater] SP_BIT14
                    public const int SP_BIT14 = 108120014;
                    #endregion

                    #region [paramater] SP_BIT15
                    public const int SP_BIT15 = 108120015;
                    #endregion

                    #region [paramater] SP_BIT16
                    public const int SP_BIT16 = 108120016;
                    #endregion

                    #region [paramater] SP_BIT17
                    /// <summary>
                    /// Traced: 108120000 + 17 = 108120017, the same value the formula gives for any
                    /// SP_BIT suffix.
                    /// </summary>
                    public const int SP_BIT17 = 108120017;
                    #endregion

                    #region [paramater] SP_BIT18
                    public const int SP_BIT18 = 108120018;
                    #endregion

                    #region [paramater] SP_BIT19
                    public const int SP_BIT19 = 108120019;
                    #endregion

                    #region [paramater] SP_BIT20
                    public const int SP_BIT20 = 108120020;
                    #endregion

                    #region [paramater] SP_BIT21
                    public const int SP_BIT21 = 108120021;
                    #endregion

                    #region [paramater] SP_BIT22
                    public const int SP_BIT22 = 108120022;
                    #endregion

                    #region [paramater] SP_BIT23
                    public const int SP_BIT23 = 108120023;
                    #endregion

                    #region [paramater] SP_BIT24
                    public const int SP_BIT24 = 108120024;
                    #endregion

                    #region [paramater] SP_BIT25
                    public const int SP_BIT25 = 108120025;
                    #endregion

                    #region [paramater] SP_BIT26
                    public const int SP_BIT26 = 108120026;
                    #endregion

                    #region [paramater] SP_BIT27
                    public const int SP_BIT27 = 108120027;
                    #endregion

                    #region [paramater] SP_BIT28
                    public const int SP_BIT28 = 108120028;
                    #endregion

                    #region [paramater] SP_BIT29
                    public const int SP_BIT29 = 108120029;
                    #endregion

                    #region [paramater] SP_BIT30
                    public const int SP_BIT30 = 108120030;
                    #endregion

                    #region [paramater] SP_BIT31
                    public const int SP_BIT31 = 108120031;
                    #endregion

                    #region [paramater] SP_BIT32
                    /// <summary>
                    /// The last bit leaf, 108120032. The DWORD numbering begins at the next value.
                    /// </summary>
                    public const int SP_BIT32 = 108120032;
                    #endregion

                    #region [paramater] SP_DWORD1
                    /// <summary>
                    /// The DWORD suffix restarts at 1 while the leaf continues at 33: 108120032 + 1
                    /// = 108120033. A new SP_BIT33 would need a leaf of 49 or above, not 33.
                    /// </summary>
                    public const int SP_DWORD1 = 108120033;
                    #endregion

                    #region [paramater] SP_DWORD2
                    public const int SP_DWORD2 = 108120034;
                    #endregion

                    #region [paramater] SP_DWORD3
                    public const int SP_DWORD3 = 108120035;
                    #endregion

                    #region [paramater] SP_DWORD4
                    public const int SP_DWORD4 = 108120036;
                    #endregion

                    #region [paramater] SP_DWORD5
                    public const int SP_DWORD5 = 108120037;
                    #endregion

                    #region [paramater] SP_DWORD6
                    public const int SP_DWORD6 = 108120038;
                    #endregion

                    #region [paramater] SP_DWORD7
                    public const int SP_DWORD7 = 108120039;
                    #endregion

                    #region [paramater] SP_DWORD8
                    public const int SP_DWORD8 = 108120040;
                    #endregion

                    #region [paramater] SP_DWORD9
                    public const int SP_DWORD9 = 108120041;
                    #endregion

                    #region [paramater] SP_DWORD10
                    public const int SP_DWORD10 = 108120042;
                    #endregion

                    #region [paramater] SP_DWORD11
                    public const int SP_DWORD11 = 108120043;
                    #endregion

                    #region [paramater] SP_DWORD12
                    public const int SP_DWORD12 = 108120044;
                    #endregion

                    #region [paramater] SP_DWORD13
                    public const int SP_DWORD13 = 108120045;
                    #endregion

                    #region [paramater] SP_DWORD14
                    public const int SP_DWORD14 = 108120046;
                    #endregion

                    #region [paramater] SP_DWORD15
                    public const int SP_DWORD15 = 108120047;
                    #endregion

                    #region [paramater] SP_DWORD16
                    /// <summary>
                    /// Traced: 108120032 + 16 = 108120048, the highest leaf used in this class.
                    /// </summary>
                    public const int SP_DWORD16 = 108120048;
                    #endregion
                }
                #endregion

                #region [tree] STATE_TRIGGERS
                /// <summary>
                /// Child 04. SET_SCREEN_ON through SET_MACHINE_ON take leaves 01 to 04 in the
                /// shared four-unit order.
                /// </summary>
                public static class STATE_TRIGGERS
                {
                    #region [paramater] SET_SCREEN_ON
                    public const int SET_SCREEN_ON = 108040001;
                    #endregion

                    #region [paramater] SET_LIGHT_ON
                    public const int SET_LIGHT_ON = 108040002;
                    #endregion

                    #region [paramater] SET_PNEUMATICS_ON
                    public const int SET_PNEUMATICS_ON = 108040003;
                    #endregion

                    #region [paramater] SET_MACHINE_ON
                    public const int SET_MACHINE_ON = 108040004;
                    #endregion
                }
                #endregion

                #region [tree] SYSTEM_STATES
                /// <summary>
                /// Child 03, with two leaves, 108030001 and 108030002.
                /// </summary>
                public static class SYSTEM_STATES
                {
                    #region [paramater] MACHINE_IS_QUIET
                    public const int MACHINE_IS_QUIET = 108030001;
                    #endregion

                    #region [paramater] PLC_KEYPRESS_COUNT
                    public const int PLC_KEYPRESS_COUNT = 108030002;
                    #endregion
                }
                #endregion

                #region [tree] TIMER_VAL_ADVANCED
                /// <summary>
                /// Child 07. Name order lists ADVANCED (07), CUSTOM (08) and STANDARD (06), so
                /// declaration order does not match value order. All three give the same leaf to
                /// the same unit: SCREEN is 01 in each.
                /// </summary>
                public static class TIMER_VAL_ADVANCED
                {
                    #region [paramater] SCREEN
                    public const int SCREEN = 108070001;
                    #endregion

                    #region [paramater] LIGHT
                    public const int LIGHT = 108070002;
                    #endregion

                    #region [paramater] PNEUMATICS
                    public const int PNEUMATICS = 108070003;
                    #endregion

                    #region [paramater] MACHINE
                    public const int MACHINE = 108070004;
                    #endregion
                }
                #endregion

                #region [tree] TIMER_VAL_CUSTOM
                /// <summary>
                /// Child 08. CUSTOM.PNEUMATICS is 108080003, and it differs from
                /// ADVANCED.PNEUMATICS (108070003) only in the child pair.
                /// </summary>
                public static class TIMER_VAL_CUSTOM
                {
                    #region [paramater] SCREEN
                    public const int SCREEN = 108080001;
                    #endregion

                    #region [paramater] LIGHT
                    public const int LIGHT = 108080002;
                    #endregion

                    #region [paramater] PNEUMATICS
                    public const int PNEUMATICS = 108080003;
                    #endregion

                    #region [paramater] MACHINE
                    public const int MACHINE = 108080004;
                    #endregion
                }
                #endregion

                #region [tree] TIMER_VAL_STANDARD
                /// <summary>
                /// Child 06, the lowest of the three TIMER_VAL blocks, though it is declared last.
                /// </summary>
                public static class TIMER_VAL_STANDARD
                {
                    #region [paramater] SCREEN
                    public const int SCREEN = 108060001;
                    #endregion

                    #region [paramater] LIGHT
                    public const int LIGHT = 108060002;
                    #endregion

                    #region [paramater] PNEUMATICS
                    public const int PNEUMATICS = 108060003;
                    #endregion

                    #region [paramater] MACHINE
                    public const int MACHINE = 108060004;
                    #endregion
                }
                #endregion

                #region [tree] WAKEUP_INFO
                /// <summary>
                /// Child 05, with five contiguous leaves 01 to 05. OPT_HIDE at 05 is the last of
                /// them.
                /// </summary>
                public static class WAKEUP_INFO
                {
                    #region [paramater] OPT_WAKE_UP
                    public const int OPT_WAKE_UP = 108050001;
                    #endregion

                    #region [paramater] OPT_WARM_UP
                    public const int OPT_WARM_UP = 108050002;
                    #endregion

                    #region [paramater] SAFETY_GRANTED
                    public const int SAFETY_GRANTED = 108050003;
                    #endregion

                    #region [paramater] WARM_UP_TRIGGER
                    public const int WARM_UP_TRIGGER = 108050004;
                    #endregion

                    #region [paramater] OPT_HIDE
                    public const int OPT_HIDE = 108050005;
                    #endregion
                }
                #endregion

                #region [tree] WAKE_UP_CFG
                /// <summary>
                /// Child 09. MONDAY through SUNDAY take leaves 02 to 08, so the k-th day counted
                /// from Monday as 1 is 108090001 + k; for example, Friday is 108090006.
                /// System.DayOfWeek starts at Sunday = 0, so adding one to it matches these leaves
                /// only for Monday through Saturday.
                /// </summary>
                public static class WAKE_UP_CFG
                {
                    #region [paramater] WAKE_UP_IS_SELECTED
                    public const int WAKE_UP_IS_SELECTED = 108090001;
                    #endregion

                    #region [paramater] MONDAY_IS_SELECTED
                    public const int MONDAY_IS_SELECTED = 108090002;
                    #endregion

                    #region [paramater] TUESDAY_IS_SELECTED
                    public const int TUESDAY_IS_SELECTED = 108090003;
                    #endregion

                    #region [paramater] WEDNESDAY_IS_SELECTED
                    public const int WEDNESDAY_IS_SELECTED = 108090004;
                    #endregion

                    #region [paramater] THURSDAY_IS_SELECTED
                    public const int THURSDAY_IS_SELECTED = 108090005;
                    #endregion

                    #region [paramater] FRIDAY_IS_SELECTED
                    public const int FRIDAY_IS_SELECTED = 108090006;
                    #endregion

                    #region [paramater] SATURDAY_IS_SELECTED
                    public const int SATURDAY_IS_SELECTED = 108090007;
                    #endregion

                    #region [paramater] SUNDAY_IS_SELECTED
                    public const int SUNDAY_IS_SELECTED = 108090008;
                    #endregion

                    #region [paramater] HOURS
                    /// <summary>
                    /// HOURS, MINUTE and TIME_UNTIL_WAKE_UP follow the days at leaves 09 to 11.
                    /// </summary>
                    public const int HOURS = 108090009;
                    #endregion

                    #region [paramater] MINUTE
                    public const int MINUTE = 108090010;
                    #endregion

                    #region [paramater] TIME_UNTIL_WAKE_UP
                    public const int TIME_UNTIL_WAKE_UP = 108090011;
                    #endregion
                }
                #endregion

                #region [tree] WARM_UP_CONFIG
                /// <summary>
                /// Child 10. WARM_UP_IS_SELECTED is leaf 01, and NC_PROGRAM_CHANNELn = 108100001 +
                /// n for n from 1 to 4. For example, NC_PROGRAM_CHANNEL3 = 108100004.
                /// </summary>
                public static class WARM_UP_CONFIG
                {
                    #region [paramater] WARM_UP_IS_SELECTED
                    public const int WARM_UP_IS_SELECTED = 108100001;
                    #endregion

                    #region [paramater] NC_PROGRAM_CHANNEL1
                    public const int NC_PROGRAM_CHANNEL1 = 108100002;
                    #endregion

                    #region [paramater] NC_PROGRAM_CHANNEL2
                    public const int NC_PROGRAM_CHANNEL2 = 108100003;
                    #endregion

                    #region [paramater] NC_PROGRAM_CHANNEL3
                    public const int NC_PROGRAM_CHANNEL3 = 108100004;
                    #endregion

                    #region [paramater] NC_PROGRAM_CHANNEL4
                    public const int NC_PROGRAM_CHANNEL4 = 108100005;
                    #endregion
                }
                #endregion
            }
            #endregion

            #region [tree] LASER
            /// <summary>
            /// Prefix 110. Direct leaves use 01, 02 and 04, and LOAD takes child pair 01. This is a
            /// different class from MACHINE.LASER, whose one leaf is 105100001. Inside
            /// BRARIVEL.MACHINE, the simple name LASER refers to that nested class, not this one.
            /// </summary>
            public static class LASER
            {
                #region [paramater] STATE
                public const int STATE = 110000001;
                #endregion

                #region [paramater] PRESENT
                public const int PRESENT = 110000002;
                #endregion

                #region [paramater] VISUALIZATION
                /// <summary>
                /// Leaf 04, after PRESENT at 02. No constant here uses 110000003.
                /// </summary>
                public const int VISUALIZATION = 110000004;
                #endregion

                #region [tree] LOAD
                /// <summary>
                /// Child 01 of LASER, with four contiguous leaves: VALUE, MAX, RED and YELLOW at
                /// 110010001 to 110010004.
                /// </summary>
                public static class LOAD
                {
                    #region [paramater] VALUE
                    public const int VALUE = 110010001;
                    #endregion

                    #region [paramater] MAX
                    public const int MAX = 110010002;
                    #endregion

                    #region [paramater] RED
                    public const int RED = 110010003;
                    #endregion

                    #region [paramater] YELLOW
                    public const int YELLOW = 110010004;
                    #endregion
                }
                #endregion
            }
            #endregion

            #region [tree] MACHINE
            public static partial class MACHINE
            {
                #region [paramater] SERIAL_NUMBER
                /// <summary>
                /// BRARIVEL.MACHINE uses prefix 105 and is declared partial, so a new member added
                /// here must not reuse a name that any other declaration of the class already
                /// gives, or compilation fails. Its children take child pairs from 01 (ACTIVE_AXIS)
                /// to 40 (ICSS), listed by name, so value order differs from declaration order.
                /// </summary>
                public const int SERIAL_NUMBER = 105000001;
                #endregion

                #region [paramater] SIGNAL_LIGHT
                public const int SIGNAL_LIGHT = 105000002;
                #endregion

                #region [paramater] TYPE
                public const int TYPE = 105000003;
                #endregion

                #region [paramater] TEMPERATURE
                /// <summary>
                /// Leaf 31, directly after TYPE at 03. A separate ID from CHAMBER.TEMPERATURE
                /// (105350001) and LUBRICANT.TEMPERATURE (105170003).
                /// </summary>
                public const int TEMPERATURE = 105000031;
                #endregion

                #region [paramater] IS_READY
                public const int IS_READY = 105000033;
                #endregion

                #region [paramater] ACTIVE_SPINDLE
                public const int ACTIVE_SPINDLE = 105000034;
                #endregion

                #region [paramater] IS_VIRTUAL
                public const int IS_VIRTUAL = 105000039;
                #endregion

                #region [paramater] VERSIONS
                public const int VERSIONS = 105000040;
                #endregion

                #region [paramater] SCALING_SYSTEM
                public const int SCALING_SYSTEM = 105000041;
                #endregion

                #region [paramater] OPTIONS
                /// <summary>
                /// Declared after SCALING_SYSTEM (leaf 41) but valued 04, between TYPE (03) and
                /// EMERGENCY_STOP (05). Direct leaves here are not in value order, so finding a
                /// free leaf means scanning all of them, not just the last one declared.
                /// </summary>
                public const int OPTIONS = 105000004;
                #endregion

                #region [paramater] EMERGENCY_STOP
                public const int EMERGENCY_STOP = 105000005;
                #endregion

                #region [tree] ACTIVE_AXIS
                /// <summary>
                /// Child 01, with one leaf, 105010001.
                /// </summary>
                public static class ACTIVE_AXIS
                {
                    #region [paramater] ID
                    public const int ID = 105010001;
                    #endregion
                }
                #endregion

                #region [tree] ACTIVE_SLIDE
                /// <summary>
                /// Child 02. ID and STATE are 105020001 and 105020002.
                /// </summary>
                public static class ACTIVE_SLIDE
                {
                    #region [paramater] ID
                    public const int ID = 105020001;
                    #endregion

                    #region [paramater] STATE
                    public const int STATE = 105020002;
                    #endregion
                }
                #endregion

                #region [tree] AIR
                /// <summary>
                /// Child 33. STANDBY, READY and PROCESS take leaves 02 to 04, and METER is
                /// grandchild 01, at 1053301xx.
                /// </summary>
                public static class AIR
                {
                    #region [paramater] STANDBY
                    public const int STANDBY = 105330002;
                    #endregion

                    #region [paramater] READY
                    public const int READY = 105330003;
                    #endregion

                    #region [paramater] PROCESS
                    public const int PROCESS = 105330004;
                    #endregion

                    #region [tree] METER
                    /// <summary>
                    /// Traced: 105 | 33 AIR | 01 METER | 02 gives 105330102 for VOLUME.
                    /// </summary>
                    public static class METER
                    {
                        #region [paramater] PRESENT
                        public const int PRESENT = 105330101;
                        #endregion

                        #region [paramater] VOLUME
                        public const int VOLUME = 105330102;
                        #endregion
                    }
                    #endregion
                }
                #endregion

                #region [tree] AREA_PROTECTION
                /// <summary>
                /// Child 03, with one leaf, 105030001.
                /// </summary>
                public static class AREA_PROTECTION
                {
                    #region [paramater] STATE
                    public const int STATE = 105030001;
                    #endregion
                }
                #endregion

                #region [tree] AUTO_PALLET_CHANGER
                /// <summary>
                /// Child 31, one above AUTO_TOOL_CHANGER at 30. Name order lists it first anyway.
                /// </summary>
                public static class AUTO_PALLET_CHANGER
                {
                    #region [paramater] IS_HOME
                    public const int IS_HOME = 105310001;
                    #endregion
                }
                #endregion

                #region [tree] AUTO_TOOL_CHANGER
                /// <summary>
                /// Child 30. IS_HOME is 105300001, which differs from AUTO_PALLET_CHANGER.IS_HOME
                /// (105310001) only in the child pair.
                /// </summary>
                public static class AUTO_TOOL_CHANGER
                {
                    #region [paramater] IS_HOME
                    public const int IS_HOME = 105300001;
                    #endregion
                }
                #endregion

                #region [tree] AUXILIARIES
                /// <summary>
                /// Child 24. It has no direct leaves, only POWER at grandchild 01, so its one ID is
                /// 105240101.
                /// </summary>
                public static class AUXILIARIES
                {
                    #region [tree] POWER
                    public static class POWER
                    {
                        #region [paramater] EFFECTIVE
                        public const int EFFECTIVE = 105240101;
                        #endregion
                    }
                    #endregion
                }
                #endregion

                #region [tree] BARFEEDER
                /// <summary>
                /// Child 04, with one leaf, 105040001.
                /// </summary>
                public static class BARFEEDER
                {
                    #region [paramater] STATE
                    public const int STATE = 105040001;
                    #endregion
                }
                #endregion

                #region [tree] CHAMBER
                /// <summary>
                /// Child 35, with one leaf, 105350001.
                /// </summary>
                public static class CHAMBER
                {
                    #region [paramater] TEMPERATURE
                    public const int TEMPERATURE = 105350001;
                    #endregion
                }
                #endregion

                #region [tree] CLAMPING_DEV
                /// <summary>
                /// Child 05, with one leaf, 105050001.
                /// </summary>
                public static class CLAMPING_DEV
                {
                    #region [paramater] STATE
                    public const int STATE = 105050001;
                    #endregion
                }
                #endregion

                #region [tree] CONVEYOR
                /// <summary>
                /// Child 06, with one leaf, 105060001.
                /// </summary>
                public static class CONVEYOR
                {
                    #region [paramater] STATE
                    public const int STATE = 105060001;
                    #endregion
                }
                #endregion

                #region [tree] COOLING
                /// <summary>
                /// Child 07, with eight contiguous leaves 01 to 08. The coolant level and
                /// temperature come in plain and DIRTY pairs.
                /// </summary>
                public static class COOLING
                {
                    #region [paramater] STATE
                    public const int STATE = 105070001;
                    #endregion

                    #region [paramater] COOLANT_TEMPERATURE
                    public const int COOLANT_TEMPERATURE = 105070002;
                    #endregion

                    #region [paramater] COOLANT_LEVEL
                    public const int COOLANT_LEVEL = 105070003;
                    #endregion

                    #region [paramater] DIRTY_COOLANT_TEMPERATURE
                    /// <summary>
                    /// DIRTY_COOLANT_TEMPERATURE is COOLANT_TEMPERATURE + 2: 105070004 against
                    /// 105070002. The two LEVEL leaves follow the same step.
                    /// </summary>
                    public const int DIRTY_COOLANT_TEMPERATURE = 105070004;
                    #endregion

                    #region [paramater] DIRTY_COOLANT_LEVEL
                    public const int DIRTY_COOLANT_LEVEL = 105070005;
                    #endregion

                    #region [paramater] THROUGH_SPINDLE_COOLANT_FLOW_RATE
                    public const int THROUGH_SPINDLE_COOLANT_FLOW_RATE = 105070006;
                    #endregion

                    #region [paramater] THROUGH_SPINDLE_COOLANT_PRESSURE
                    public const int THROUGH_SPINDLE_COOLANT_PRESSURE = 105070007;
                    #endregion

                    #region [paramater] COOLANT_CONCENTRATION
                    public const int COOLANT_CONCENTRATION = 105070008;
                    #endregion
                }
                #endregion

                #region [tree] CYCLE_INTERFACE
                /// <summary>
                /// Child 36, with one leaf, 105360001.
                /// </summary>
                public static class CYCLE_INTERFACE
                {
                    #region [paramater] ACTIVE
                    public const int ACTIVE = 105360001;
                    #endregion
                }
                #endregion

                #region [tree] ENERGY
                /// <summary>
                /// Child 20. STANDBY, READY and PROCESS at leaves 04 to 06 each have a _TIME leaf
                /// three places later: STANDBY_TIME = STANDBY + 3 = 105200007. GAUGE is grandchild
                /// 01, at 1052001xx.
                /// </summary>
                public static class ENERGY
                {
                    #region [paramater] APPARENT
                    /// <summary>
                    /// APPARENT, EFFECTIVE and REACTIVE use leaves 01 to 03, as in POWER (child
                    /// 19). The matching IDs differ by 10000: ENERGY.APPARENT 105200001 against
                    /// POWER.APPARENT 105190001.
                    /// </summary>
                    public const int APPARENT = 105200001;
                    #endregion

                    #region [paramater] EFFECTIVE
                    public const int EFFECTIVE = 105200002;
                    #endregion

                    #region [paramater] REACTIVE
                    public const int REACTIVE = 105200003;
                    #endregion

                    #region [paramater] STANDBY
                    public const int STANDBY = 105200004;
                    #endregion

                    #region [paramater] READY
                    public const int READY = 105200005;
                    #endregion

                    #region [paramater] PROCESS
                    public const int PROCESS = 105200006;
                    #endregion

                    #region [paramater] STANDBY_TIME
                    public const int STANDBY_TIME = 105200007;
                    #endregion

                    #region [paramater] READY_TIME
                    public const int READY_TIME = 105200008;
                    #endregion

                    #region [paramater] PROCESS_TIME
                    public const int PROCESS_TIME = 105200009;
                    #endregion

                    #region [paramater] ENERGY_RESET
                    /// <summary>
                    /// Leaf 10, the last direct leaf of ENERGY. GAUGE's block starts at 105200101.
                    /// </summary>
                    public const int ENERGY_RESET = 105200010;
                    #endregion

                    #region [tree] GAUGE
                    public static class GAUGE
                    {
                        #region [paramater] PRESENT
                        public const int PRESENT = 105200101;
                        #endregion
                    }
                    #endregion
                }
                #endregion

                #region [tree] HANDLING
                /// <summary>
                /// Child 08, with one leaf, 105080001.
                /// </summary>
                public static class HANDLING
                {
                    #region [paramater] STATE
                    public const int STATE = 105080001;
                    #endregion
                }
                #endregion

                #region [tree] HANDWHEEL
                /// <summary>
                /// Child 09, with one leaf, 105090001.
                /// </summary>
                public static class HANDWHEEL
                {
                    #region [paramater] STATE
                    public const int STATE = 105090001;
                    #endregion
                }
                #endregion

                #region [tree] HEAD_ACT
                /// <summary>
                /// Child 34. ACTIVE, NUMBER and ID take leaves 01 to 03, and FIRST through SIXTH
                /// take 04 to 09. So the k-th of those is 105340003 + k; FOURTH is 105340007.
                /// </summary>
                public static class HEAD_ACT
                {
                    #region [paramater] ACTIVE
                    public const int ACTIVE = 105340001;
                    #endregion

                    #region [paramater] NUMBER
                    public const int NUMBER = 105340002;
                    #endregion

                    #region [paramater] ID
                    public const int ID = 105340003;
                    #endregion

                    #region [paramater] FIRST
                    public const int FIRST = 105340004;
                    #endregion

                    #region [paramater] SECOND
                    public const int SECOND = 105340005;
                    #endregion

                    #region [paramater] THIRD
                    public const int THIRD = 105340006;
                    #endregion

                    #region [paramater] FOURTH
                    public const int FOURTH = 105340007;
                    #endregion

                    #region [paramater] FIFTH
                    public const int FIFTH = 105340008;
                    #endregion

                    #region [paramater] SIXTH
                    public const int SIXTH = 105340009;
                    #endregion
                }
                #endregion

                #region [tree] HYDRAULICS
                /// <summary>
                /// Child 16. Direct leaves use 01 and 03 to 06, with no constant at 02. FILTER is
                /// grandchild 01, at 1051601xx.
                /// </summary>
                public static class HYDRAULICS
                {
                    #region [paramater] NIVEAU
                    public const int NIVEAU = 105160001;
                    #endregion

                    #region [paramater] PRESSURE
                    public const int PRESSURE = 105160003;
                    #endregion

                    #region [paramater] MOTOR_THERMO_TEMPERATURE
                    public const int MOTOR_THERMO_TEMPERATURE = 105160004;
                    #endregion

                    #region [paramater] REVOLUTION_NUMBER
                    public const int REVOLUTION_NUMBER = 105160005;
                    #endregion

                    #region [paramater] ALARM_CODE
                    public const int ALARM_CODE = 105160006;
                    #endregion

                    #region [tree] FILTER
                    /// <summary>
                    /// Traced: 105 | 16 HYDRAULICS | 01 FILTER | 01 gives 105160101.
                    /// </summary>
                    public static class FILTER
                    {
                        #region [paramater] STATE
                        public const int STATE = 105160101;
                        #endregion
                    }
                    #endregion
                }
                #endregion

                #region [tree] ICSS
                /// <summary>
                /// Child 40, the highest child pair in this class. Its only ID is WHITELIST.STATUS,
                /// at grandchild 01: 105400101.
                /// </summary>
                public static class ICSS
                {
                    #region [tree] WHITELIST
                    public static class WHITELIST
                    {
                        #region [paramater] STATUS
                        public const int STATUS = 105400101;
                        #endregion
                    }
                    #endregion
                }
                #endregion

                #region [tree] LASER
                /// <summary>
                /// Child 10, with one leaf, 105100001. This is the class that the simple name LASER
                /// means inside BRARIVEL.MACHINE.
                /// </summary>
                public static class LASER
                {
                    #region [paramater] STATE
                    public const int STATE = 105100001;
                    #endregion
                }
                #endregion

                #region [tree] LOADCELL
                /// <summary>
                /// Child 37. WEIGHTn = 105370000 + n for n from 1 to 24, and PARAMETER takes the
                /// next leaf, 25. A WEIGHT25 that follows the formula would collide with
                /// PARAMETER's value.
                /// </summary>
                public static class LOADCELL
                {
                    #region [paramater] WEIGHT1
                    public const int WEIGHT1 = 105370001;
                    #endregion

                    #region [paramater] WEIGHT2
                    public const int WEIGHT2 = 105370002;
                    #endregion

                    #region [paramater] WEIGHT3
                    public const int WEIGHT3 = 105370003;
                    #endregion

                    #region [paramater] WEIGHT4
                    public const int WEIGHT4 = 105370004;
                    #endregion

                    #region [paramater] WEIGHT5
                    public const int WEIGHT5 = 105370005;
                    #endregion

                    #region [paramater] WEIGHT6
                    public const int WEIGHT6 = 105370006;
                    #endregion

                    #region [paramater] WEIGHT7
                    public const int WEIGHT7 = 105370007;
                    #endregion

                    #region [paramater] WEIGHT8
                    public const int WEIGHT8 = 105370008;
                    #endregion

                    #region [paramater] WEIGHT9
                    public const int WEIGHT9 = 105370009;
                    #endregion

                    #region [paramater] WEIGHT10
                    public const int WEIGHT10 = 105370010;
                    #endregion

                    #region [paramater] WEIGHT11
                    public const int WEIGHT11 = 105370011;
                    #endregion

                    #region [paramater] WEIGHT12
                    public const int WEIGHT12 = 105370012;
                    #endregion

                    #region [paramater] WEIGHT13
                    public const int WEIGHT13 = 105370013;
                    #endregion

                    #region [paramater] WEIGHT14
                    public const int WEIGHT14 = 105370014;
                    #endregion

                    #region [paramater] WEIGHT15
                    public const int WEIGHT15 = 105370015;
                    #endregion

                    #region [paramater] WEIGHT16
                    public const int WEIGHT16 = 105370016;
                    #endregion

                    #region [paramater] WEIGHT17
                    public const int WEIGHT17 = 105370017;
                    #endregion

                    #region [paramater] WEIGHT18
                    public const int WEIGHT18 = 105370018;
                    #endregion

                    #region [paramater] WEIGHT19
                    public const int WEIGHT19 = 105370019;
                    #endregion

                    #region [paramater] WEIGHT20
                    public const int WEIGHT20 = 105370020;
                    #endregion

                    #region [paramater] WEIGHT21
                    public const int WEIGHT21 = 105370021;
                    #endregion

                    #region [paramater] WEIGHT22
                    public const int WEIGHT22 = 105370022;
                    #endregion

                    #region [paramater] WEIGHT23
                    public const int WEIGHT23 = 105370023;
                    #endregion

                    #region [paramater] WEIGHT24
                    public const int WEIGHT24 = 105370024;
                    #endregion

                    #region [paramater] PARAMETER
                    /// <summary>
                    /// Leaf 25, directly after WEIGHT24. It is the last leaf of LOADCELL.
                    /// </summary>
                    public const int PARAMETER = 105370025;
                    #endregion
                }
                #endregion

                #region [tree] LUBRICANT
                /// <summary>
                /// Child 17. PRESSURE, NIVEAU and TEMPERATURE are leaves 01 to 03. HYDRAULICS lists
                /// NIVEAU before PRESSURE, so the same names sit at different leaves there.
                /// </summary>
                public static class LUBRICANT
                {
                    #region [paramater] PRESSURE
                    public const int PRESSURE = 105170001;
                    #endregion

                    #region [paramater] NIVEAU
                    public const int NIVEAU = 105170002;
                    #endregion

                    #region [paramater] TEMPERATURE
                    public const int TEMPERATURE = 105170003;
                    #endregion
                }
                #endregion

                #region [tree] MAINTENANCE
                /// <summary>
                /// Child 39. TAGGED_UNIT_INFO and UNIT_INFO are leaves 01 and 02.
                /// </summary>
                public static class MAINTENANCE
                {
                    #region [paramater] TAGGED_UNIT_INFO
                    public const int TAGGED_UNIT_INFO = 105390001;
                    #endregion

                    #region [paramater] UNIT_INFO
                    public const int UNIT_INFO = 105390002;
                    #endregion
                }
                #endregion

                #region [tree] MOTORS
                /// <summary>
                /// Child 25, with no direct leaves. POWER is grandchild 01 and ENERGY is grandchild
                /// 02, although name order declares ENERGY first.
                /// </summary>
                public static class MOTORS
                {
                    #region [tree] ENERGY
                    public static class ENERGY
                    {
                        #region [paramater] EFFECTIVE
                        /// <summary>
                        /// Traced: 105 | 25 MOTORS | 02 ENERGY | 01 gives 105250201.
                        /// OIL_COOLER.ENERGY.EFFECTIVE is 105260301, so same-named grandchildren do
                        /// not share a pair across parents.
                        /// </summary>
                        public const int EFFECTIVE = 105250201;
                        #endregion
                    }
                    #endregion

                    #region [tree] POWER
                    public static class POWER
                    {
                        #region [paramater] EFFECTIVE
                        /// <summary>
                        /// REGENERATION follows EFFECTIVE at leaf 02, inside the same 1052501xx
                        /// block.
                        /// </summary>
                        public const int EFFECTIVE = 105250101;
                        #endregion

                        #region [paramater] REGENERATION
                        public const int REGENERATION = 105250102;
                        #endregion
                    }
                    #endregion
                }
                #endregion

                #region [tree] OIL_COOLER
                /// <summary>
                /// Child 26. Direct leaves run 03 to 14, and the grandchildren are POWER 01,
                /// TEMPERATURE 02 and ENERGY 03. The alarm codes sit at 06 and 07, and the warning
                /// codes at 13 and 14.
                /// </summary>
                public static class OIL_COOLER
                {
                    #region [paramater] OPERATION_MODE
                    public const int OPERATION_MODE = 105260003;
                    #endregion

                    #region [paramater] OPERATION_SETTING_VALUE
                    public const int OPERATION_SETTING_VALUE = 105260004;
                    #endregion

                    #region [paramater] CONTROL_TARGET_VALUE
                    public const int CONTROL_TARGET_VALUE = 105260005;
                    #endregion

                    #region [paramater] ALARM_CODE_1
                    public const int ALARM_CODE_1 = 105260006;
                    #endregion

                    #region [paramater] ALARM_CODE_2
                    public const int ALARM_CODE_2 = 105260007;
                    #endregion

                    #region [paramater] DOUT_STATUS
                    public const int DOUT_STATUS = 105260008;
                    #endregion

                    #region [paramater] THERMAL_WARNING_STATUS
                    public const int THERMAL_WARNING_STATUS = 105260009;
                    #endregion

                    #region [paramater] THERMAL_DIFFERENCE
                    /// <summary>
                    /// THERMAL_DIFFERENCE is a separate leaf, 105260010. The TEMPERATURE
                    /// grandchild's INLET and OUTLET leaves sit in their own block at 1052602xx.
                    /// </summary>
                    public const int THERMAL_DIFFERENCE = 105260010;
                    #endregion

                    #region [paramater] INVERTER_FREQUENCY
                    public const int INVERTER_FREQUENCY = 105260011;
                    #endregion

                    #region [paramater] CONTROL_COMMAND
                    public const int CONTROL_COMMAND = 105260012;
                    #endregion

                    #region [paramater] WARNING_CODE_1
                    public const int WARNING_CODE_1 = 105260013;
                    #endregion

                    #region [paramater] WARNING_CODE_2
                    public const int WARNING_CODE_2 = 105260014;
                    #endregion

                    #region [tree] ENERGY
                    /// <summary>
                    /// Grandchild 03 of OIL_COOLER, though it is declared before POWER (01) and
                    /// TEMPERATURE (02).
                    /// </summary>
                    public static class ENERGY
                    {
                        #region [paramater] EFFECTIVE
                        public const int EFFECTIVE = 105260301;
                        #endregion
                    }
                    #endregion

                    #region [tree] POWER
                    public static class POWER
                    {
                        #region [paramater] EFFECTIVE
                        public const int EFFECTIVE = 105260101;
                        #endregion
                    }
                    #endregion

                    #region [tree] TEMPERATURE
                    /// <summary>
                    /// Grandchild 02. INLET and OUTLET are 105260201 and 105260202.
                    /// </summary>
                    public static class TEMPERATURE
                    {
                        #region [paramater] INLET
                        public const int INLET = 105260201;
                        #endregion

                        #region [paramater] OUTLET
                        public const int OUTLET = 105260202;
                        #endregion
                    }
                    #endregion
                }
                #endregion

                #region [tree] PNEUMATICS
                /// <summary>
                /// Child 18, with no direct leaves. PRESSURE is grandchild 01, giving 105180101 for
                /// STATE.
                /// </summary>
                public static class PNEUMATICS
                {
                    #region [tree] PRESSURE
                    public static class PRESSURE
                    {
                        #region [paramater] STATE
                        public const int STATE = 105180101;
                        #endregion
                    }
                    #endregion
                }
                #endregion

                #region [tree] POWER
                /// <summary>
                /// Child 19. It uses the same leaf order as the first three leaves of ENERGY (child
                /// 20), so each ID here is 10000 below its ENERGY counterpart.
                /// </summary>
                public static class POWER
                {
                    #region [paramater] APPARENT
                    public const int APPARENT = 105190001;
                    #endregion

                    #region [paramater] EFFECTIVE
                    public const int EFFECTIVE = 105190002;
                    #endregion

                    #region [paramater] REACTIVE
                    public const int REACTIVE = 105190003;
                    #endregion
                }
                #endregion

                #region [tree] PROTECTION
                public static partial class PROTECTION
                {
                    #region [paramater] ACTIVE
                    /// <summary>
                    /// PROTECTION is child 21 and is declared partial, so a new name here must not
                    /// repeat one from any other declaration of the class. Direct leaves use 01 to
                    /// 11, 15, 17, 18, 20 and 21. The grandchildren are BEARING 01 and IMBALANCE
                    /// 04.
                    /// </summary>
                    public const int ACTIVE = 105210001;
                    #endregion

                    #region [paramater] ACT_VALUE
                    public const int ACT_VALUE = 105210002;
                    #endregion

                    #region [paramater] TEACH_VALUE
                    public const int TEACH_VALUE = 105210003;
                    #endregion

                    #region [paramater] MAX_VALUE
                    public const int MAX_VALUE = 105210004;
                    #endregion

                    #region [paramater] MAX_SHOCK
                    public const int MAX_SHOCK = 105210005;
                    #endregion

                    #region [paramater] MAX_TEACH_TOL
                    public const int MAX_TEACH_TOL = 105210006;
                    #endregion

                    #region [paramater] USER_TOL
                    public const int USER_TOL = 105210007;
                    #endregion

                    #region [paramater] MAX_LIMIT
                    public const int MAX_LIMIT = 105210008;
                    #endregion

                    #region [paramater] TEACH_ACTIVE
                    public const int TEACH_ACTIVE = 105210009;
                    #endregion

                    #region [paramater] CRASH_COUNTER
                    /// <summary>
                    /// CRASH_COUNTER and SHOCK_COUNTER are leaves 10 and 11. The direct leaves stop
                    /// running without gaps after SHOCK_COUNTER.
                    /// </summary>
                    public const int CRASH_COUNTER = 105210010;
                    #endregion

                    #region [paramater] SHOCK_COUNTER
                    public const int SHOCK_COUNTER = 105210011;
                    #endregion

                    #region [paramater] VISUALIZATION
                    /// <summary>
                    /// Leaf 15, after SHOCK_COUNTER at 11. This is a separate ID from
                    /// LASER.VISUALIZATION (110000004).
                    /// </summary>
                    public const int VISUALIZATION = 105210015;
                    #endregion

                    #region [paramater] STATE_RED
                    /// <summary>
                    /// STATE_RED and STATE_YELLOW are leaves 17 and 18. Leaf 16 has no constant
                    /// here.
                    /// </summary>
                    public const int STATE_RED = 105210017;
                    #endregion

                    #region [paramater] STATE_YELLOW
                    public const int STATE_YELLOW = 105210018;
                    #endregion

                    #region [paramater] VERSION
                    public const int VERSION = 105210020;
                    #endregion

                    #region [paramater] STATE_SYSTEM
                    /// <summary>
                    /// Leaf 21, the highest direct leaf of PROTECTION. It is still below the
                    /// grandchild block that starts at 105210101.
                    /// </summary>
                    public const int STATE_SYSTEM = 105210021;
                    #endregion

                    #region [tree] BEARING
                    /// <summary>
                    /// Grandchild 01, with one leaf, 105210101.
                    /// </summary>
                    public static class BEARING
                    {
                        #region [paramater] STATE
                        public const int STATE = 105210101;
                        #endregion
                    }
                    #endregion

                    #region [tree] IMBALANCE
                    /// <summary>
                    /// Grandchild 04, with four contiguous leaves 105210401 to 105210404. Its
                    /// ACT_VALUE differs from PROTECTION.ACT_VALUE (105210002) in both the
                    /// grandchild pair and the leaf pair.
                    /// </summary>
                    public static class IMBALANCE
                    {
                        #region [paramater] ACT_VALUE
                        public const int ACT_VALUE = 105210401;
                        #endregion

                        #region [paramater] LIMIT_MAX
                        public const int LIMIT_MAX = 105210402;
                        #endregion

                        #region [paramater] LIMIT_RED
                        /// <summary>
                        /// LIMIT_RED and LIMIT_YELLOW are leaves 03 and 04. They are separate IDs
                        /// from PROTECTION.STATE_RED and STATE_YELLOW.
                        /// </summary>
                        public const int LIMIT_RED = 105210403;
                        #endregion

                        #region [paramater] LIMIT_YELLOW
                        public const int LIMIT_YELLOW = 105210404;
                        #endregion
                    }
                    #endregion
                }
                #endregion
            }
            #endregion
        }
    }
}
