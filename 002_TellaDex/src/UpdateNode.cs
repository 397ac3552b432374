namespace TellaDex
{
    /// <summary>
    /// update.xml 中的一个文件：&lt;UpdateNode Name="" Version="" Size="" Url=""/&gt;
    /// Name 为相对程序目录的文件名，Url 为空时按 Name 下载
    /// </summary>
    public class UpdateNode
    {
        public string Name;
        public string Version;
        public string Size;
        public string Url;

        public UpdateNode(string name, string version, string size, string url)
        {
            Name = name;
            Version = version;
            Size = size;
            Url = url;
        }
    }
}
