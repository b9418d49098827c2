namespace ZaldaNo.Udi.Measuring
{
    /// <summary>
    /// 測定対象デバイス列挙体
    /// </summary>
    public enum PowerMeasurementDeviceType
    {
        /// <summary>
        /// DCUに接続されている対象デバイス
        /// </summary>
        Dcu = 0,

        /// <summary>
        /// Sentron PACに接続されている対象デバイス
        /// </summary>
        Sentron = 1
    }
}
