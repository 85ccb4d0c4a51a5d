/*
 * Holds a project's name, directory and chip name as plain settable properties, with no checking
 * of the values.
 */
namespace Burner
{
    /// <summary>
    /// 工程文件信息
    /// </summary>
    public class Project
    {
        private string name;
        private string path;
        private string chipName;

        /// <summary>
        /// 工程名称，不含扩展名
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 工程文件所在目录
        /// </summary>
        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        /// <summary>
        /// Chip name of the project; any string, including null, is stored as given.
        /// </summary>
        public string ChipName
        {
            get { return chipName; }
            set { chipName = value; }
        }
    }
}
