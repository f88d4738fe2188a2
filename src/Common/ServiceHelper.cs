/*
 * Talks to the assistant's own server, whose address is the TaskServiceUrl setting in App.config.
 */
using System.Collections.Specialized;
using System.Configuration;
using System.Net;

namespace GameAssist.Common
{
    public class ServiceHelper
    {
        /// <summary>
        /// Records on the server that this user finished the task today. A server that cannot be
        /// reached is written to the task log, so the task itself goes on.
        /// </summary>
        public static void TaskComplete(string name, string taskName)
        {
            NameValueCollection values = new NameValueCollection();
            values["name"] = name;
            values["taskName"] = taskName;
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.UploadValues(ConfigurationManager.AppSettings["TaskServiceUrl"], values);
                }
            }
            catch (WebException ex)
            {
                LogManager.Instance.WriteTaskLog("任务记录失败", string.Format("{0} {1}: {2}", name, taskName, ex.Message));
            }
        }
    }
}
