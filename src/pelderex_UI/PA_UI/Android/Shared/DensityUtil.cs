namespace Shared
{
    /// <summary>
    /// 屏幕密度换算
    /// </summary>
    public static class DensityUtil
    {
        /// <summary>
        /// dp 换算为 px
        /// </summary>
        public static int Dip2Px(float dpValue)
        {
            float scale = Application.Activity.Resources.DisplayMetrics.Density;

            return (int)(dpValue * scale + 0.5f);
        }
    }
}
