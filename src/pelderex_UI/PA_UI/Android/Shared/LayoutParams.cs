namespace Shared
{
    /// <summary>
    /// 布局参数
    /// </summary>
    public static class LayoutParams
    {
        /// <summary>
        /// 填满父层（Android 的取值）
        /// </summary>
        public const int MatchParent = -1;
    }
}
