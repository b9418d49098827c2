/*
 * Groups the tool spindle and turret settings. The constructor creates both up front and their
 * setters are private, so callers edit the nullable values on these fixed instances.
 */
namespace ZaldaNo.Udi.MachineVibration
{
    /// <summary>
    /// MudImageで使用するマシンバイブレーションの設定値を表現するクラス。
    /// </summary>
    public class MachineVibrationInfo
    {
        /// <summary>
        /// ツールスピンドル設定
        /// </summary>
        public ToolSpindleInfo ToolSpindle { get; private set; }

        /// <summary>
        /// タレット１設定
        /// </summary>
        public Turret1Info Turret1 { get; private set; }

        /// <summary>
        /// コンストラクタ。ToolSpindle、Turret1を初期化する。
        /// </summary>
        public MachineVibrationInfo()
        {
            // Each nested object starts with all values null.
            this.ToolSpindle = new ToolSpindleInfo();
            this.Turret1 = new Turret1Info();
        }
    }
}
