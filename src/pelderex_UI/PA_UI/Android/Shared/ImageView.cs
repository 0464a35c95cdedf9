/*
 * A Shared control around an AndroidImageView. Setting ImagePath hands the path to the base View's
 * Background method, and the path cannot be read back.
 */
namespace Shared
{
    /// <summary>
    /// 图片控件
    /// </summary>
    public class ImageView : View
    {
        public ImageView()
        {
            AndroidView = new AndroidImageView(Application.Activity, this);
        }

        /// <summary>
        /// 图片文件路径
        /// </summary>
        public string ImagePath
        {
            set
            {
                Background(value);
            }
        }
    }
}
