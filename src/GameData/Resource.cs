/*
 * Reads Resource.xml from the application's startup folder into DataSet objects and exposes four
 * of its tables: daily tasks, game platform links, maps and monsters. Each property reads the
 * whole file again every time it is read, so callers that use a table more than once should keep
 * the result instead of reading the property again.
 */
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Windows.Forms;

namespace GameAssist.GameData
{
    public class GameUrl
    {
        public string Name { get; set; }
        public string Url { get; set; }
        public string RedirectTag { get; set; }
    }

    public class XmlResource
    {
        static string XmlPath
        {
            get
            {
                string xmlpath = Path.Combine(Application.StartupPath, "Resource.xml");
                // Returns null instead of a path when the file is missing, and each property
                // passes that null straight to ReadXml.
                if (!File.Exists(xmlpath))
                    xmlpath = null;
                return xmlpath;
            }
        }
        /// <summary>
        /// 每日任务Xml
        /// </summary>
        public DataTable DayTaskTable
        {
            get
            {
                DataSet dataSet = new DataSet();
                dataSet.ReadXml(XmlPath);
                // The DataSet indexer returns null when the file has no table of this name, so
                // callers of this property must handle a null table.
                DataTable table = dataSet.Tables["DayTask"];
                return table;
            }
        }

        /// <summary>
        /// 游戏网站地址
        /// </summary>
        public List<GameUrl> GameUrls
        {
            get
            {
                DataSet dataSet = new DataSet();
                dataSet.ReadXml(XmlPath);
                // When there is no GamePlatform table, table is null and the loop below throws; a
                // row lacking one of the three columns throws when that column is read.
                DataTable table = dataSet.Tables["GamePlatform"];
                List<GameUrl> items = new List<GameUrl>();
                foreach (DataRow row in table.Rows)
                {
                    // Each value is converted with ToString, so a DBNull value in a row becomes an
                    // empty string rather than null.
                    GameUrl gu = new GameUrl()
                    { 
                        Name = row["Name"].ToString(),
                        Url = row["Url"].ToString(),
                        RedirectTag = row["RedirectTag"].ToString()
                    };
                    items.Add(gu);
                }
                return items;
            }
        }

        /// <summary>
        /// 地图Xml
        /// </summary>
        public DataTable PlayMapTable
        {
            get
            {
                DataSet dataSet = new DataSet();
                dataSet.ReadXml(XmlPath);
                DataTable table = dataSet.Tables["PlayMap"];
                return table;
            }
        }

        /// <summary>
        /// 怪物Xml
        /// </summary>
        public DataTable MonsterTable
        {
            get
            {
                DataSet dataSet = new DataSet();
                dataSet.ReadXml(XmlPath);
                DataTable table = dataSet.Tables["Monster"];
                return table;
            }
        }
    }
}
