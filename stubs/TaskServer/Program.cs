/*
 * STAND-IN for the assistant's own server, which records the once-a-day tasks each user has
 * finished. It listens on 127.0.0.1 at the port of the TaskServiceUrl setting (8090, or the first
 * argument) and takes what ServiceHelper.TaskComplete posts: each record (date, name, task) is
 * appended to TaskRecords.txt in the working folder (or the second argument), printed, and sent
 * back as the answer.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace TaskServer
{
    class Program
    {
        static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "8090";
            string file = args.Length > 1 ? args[1] : "TaskRecords.txt";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Task server on 127.0.0.1:{0}, records in {1}", port, Path.GetFullPath(file));
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                var values = HttpUtility.ParseQueryString(body);
                string record = string.Format("{0:yyyy-MM-dd}\t{1}\t{2}", DateTime.Now, values["name"], values["taskName"]);
                File.AppendAllText(file, record + Environment.NewLine);
                Console.WriteLine(record);
                byte[] answer = Encoding.UTF8.GetBytes(record);
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }
    }
}
