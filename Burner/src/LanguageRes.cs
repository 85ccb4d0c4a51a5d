/*
 * Loads the element names and texts under the root of data\LanguageResFile.xml, next to the
 * executable, into a table. Text is then served by name through one shared instance. Forms take
 * that instance when they are built and look up labels with getResString.
 */
using System;
using System.Collections;
using System.Xml;

namespace Burner
{
    class LanguageRes
    {
        private static LanguageRes res = null;  

        /// <summary>
        /// The constructor, and so the file load, runs only on the first call; later calls return
        /// the same object.
        /// </summary>
        public static LanguageRes getInstance()
        {
            if (res == null)
            {
                res = new LanguageRes();
            }
            return res;
        }

        #region 加载资源文件中的数据。

        public Hashtable resTable = new Hashtable();
        
        private LanguageRes()
        {
            //加载语言资源文件
            loadLanguageFile(System.Windows.Forms.Application.StartupPath + @"\data\LanguageResFile.xml");
        }

        /// <summary>
        /// 加载语言资源文件中的各节点文本
        /// </summary>
        /// <param name="file"></param>
        public void loadLanguageFile(String file)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs or entities that the file references are not
            // fetched.
            doc.XmlResolver = null;
            doc.Load(file);

            //根节点
            XmlNode root = doc.DocumentElement;

            XmlNodeList nodeList = root.ChildNodes;
            foreach (XmlNode node in nodeList)
            {
                // Hashtable.Add throws on a repeated key, so every child element name in the file
                // must be unique. Comments and other non-element nodes are skipped.
                if (node.NodeType == XmlNodeType.Element)
                {
                    resTable.Add(node.Name, node.InnerText);
                }
            }
        }
        #endregion

        public string getResString(String name)
        {
            // An unknown name gives "", so a missing key shows as an empty label and raises no
            // error.
            string result = "";

            foreach (DictionaryEntry de in resTable)
            {
                if (de.Key.ToString() == name)
                {
                    result = de.Value.ToString();
                    break;
                }
            }
            return result;
        }        
    }
}
