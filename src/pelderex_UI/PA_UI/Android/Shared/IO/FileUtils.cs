/*
 * Looks for the file first at the path as given and then under the Personal special folder, and
 * returns the full path of the first one that exists.
 */
using System;
using System.IO;

namespace Shared.IO
{
    /// <summary>
    /// 文件工具
    /// </summary>
    public static class FileUtils
    {
        /// <summary>
        /// 图片文件的完整路径：按所给路径，或应用文件夹下的文件名；找不到时为 ""
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string GetImageFilePath(string filePath)
        {
            // Path.Combine returns filePath unchanged when it is rooted, so an absolute path is
            // checked twice. A null filePath makes Path.Combine throw before any check.
            string[] paths = { filePath, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), filePath) };
            foreach (string path in paths)
            {
                if (File.Exists(path))
                {
                    return Path.GetFullPath(path);
                }
            }
            return "";
        }
    }
}
