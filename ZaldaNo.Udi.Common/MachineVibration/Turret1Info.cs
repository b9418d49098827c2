namespace ZaldaNo.Udi.MachineVibration
{
    /// <summary>
    /// MudImageで使用するタレット１設定値を表現するクラス。
    /// </summary>
    public class Turret1Info
    {
        /// <summary>
        /// X軸加速度刻み幅
        /// </summary>
        public double? AccelerationX { get; set; }

        /// <summary>
        /// Z軸加速度刻み幅
        /// </summary>
        public double? AccelerationZ { get; set; }

        /// <summary>
        /// 最大加速度刻み幅
        /// </summary>
        public double? AccelerationMax { get; set; }

        /// <summary>
        /// X軸FFT振幅閾値
        /// </summary>
        public double? FftAmplitudeX { get; set; }

        /// <summary>
        /// Z軸FFT振幅閾値
        /// </summary>
        public double? FftAmplitudeZ { get; set; }

        /// <summary>
        /// 最大FFT振幅閾値
        /// </summary>
        public double? FftAmplitudeMax { get; set; }

        /// <summary>
        /// X軸FFT周波数幅
        /// </summary>
        public double? FftFrequencyX { get; set; }

        /// <summary>
        /// Z軸FFT周波数幅
        /// </summary>
        public double? FftFrequencyZ { get; set; }

        /// <summary>
        /// 最大FFT周波数幅
        /// </summary>
        public double? FftFrequencyMax { get; set; }

        /// <summary>
        /// レベル
        /// </summary>
        public double? Level { get; set; }

        /// <summary>
        /// コンストラクタ。無効値を設定する
        /// </summary>
        public Turret1Info()
        {
            // Null marks each value as unset. Unlike ToolSpindleInfo, this class has no Y-axis
            // values, only X, Z and Max.
            this.AccelerationX = null;
            this.AccelerationZ = null;
            this.AccelerationMax = null;
            this.FftAmplitudeX = null;
            this.FftAmplitudeZ = null;
            this.FftAmplitudeMax = null;
            this.FftFrequencyX = null;
            this.FftFrequencyZ = null;
            this.FftFrequencyMax = null;
            // Level stays null until it is assigned, so callers must check HasValue.
            this.Level = null;
        }
    }
}
