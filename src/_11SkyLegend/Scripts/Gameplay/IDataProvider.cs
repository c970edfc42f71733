namespace _11SkyLegend.Scripts.Gameplay
{
    /// <summary>
    /// Common lifecycle for objects that keep data between sessions.
    /// </summary>
    public interface IDataProvider
    {
        /// <summary>
        /// 重置数据
        /// </summary>
        void ResetData();
        /// <summary>
        /// 保存数据
        /// </summary>
        void SaveData();
        /// <summary>
        /// 读取数据
        /// </summary>
        void ReadAndPrepareData();
    }
}
