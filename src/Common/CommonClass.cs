/*
 * Provides two utilities. A reflection copier builds a new T and copies every instance field of a
 * source object into the same-named field of T. A pair of methods loads and saves a UserSetting as
 * XML in per-user isolated storage under a fixed file name. Read and write use the same store
 * scope and file name, so what WriteUserSetting saves is what ReadUserSetting loads.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Xml.Serialization;
namespace GameAssist.Common
{
    public  class CommonClass
    {

        /// <summary>
        /// 源对象间复制Fileds到目标对象Fileds
        /// </summary>
        /// <typeparam name="T">目标对象类型</typeparam>
        /// <param name="source">源对象</param>
        /// <returns>目标对象</returns>
        public static T ToSameFieldsObject<T>(object source)
        {
            // source must be non-null, since GetType on a null reference throws.
            Type sourceofType = source.GetType();
            Type destofType = typeof(T);

            // Creates T through its parameterless constructor via reflection.
            object destObject = destofType.InvokeMember("", BindingFlags.CreateInstance,
                null, null, null);

            // Fields are read from the source's runtime type, including non-public ones; private
            // fields declared on base classes are not returned here.
            FieldInfo[] sfis = sourceofType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

            foreach (var sfi in sfis)
            {
                // Each source field must exist under the same name in T with an assignable type;
                // otherwise GetField returns null or SetValue fails, and the call throws.
                destofType.GetField(sfi.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(destObject, sfi.GetValue(source));
            }
            return (T)destObject;
        }
        /// <summary>
        /// 读取配置文件
        /// </summary>
        /// <returns></returns>
        public static UserSetting ReadUserSetting()
        {
            UserSetting userSetting = new UserSetting();
                IsolatedStorageFile iIsolatedStorageFile = null;
                // The store is scoped by user, domain and assembly, matching WriteUserSetting so
                // both reach the same file.
                iIsolatedStorageFile = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Domain | IsolatedStorageScope.Assembly,
                    null, null);
                XmlSerializer iSerializer = new XmlSerializer(typeof(UserSetting));
                Stream iStream = null;
                try
                {
                    // FileMode.Open throws when no file exists, and the empty catch then leaves
                    // the defaults.
                    iStream = new IsolatedStorageFileStream(
                            "SELRENIX.TIACS.bin", FileMode.Open, iIsolatedStorageFile);

                    UserSetting itemUserSetting
                        = iSerializer.Deserialize(iStream) as UserSetting;
                    // Only UserName and UserKey are copied; if deserialization fails or yields
                    // null, the exception is swallowed and the new default UserSetting is
                    // returned.
                    userSetting.UserName = itemUserSetting.UserName;
                    userSetting.UserKey = itemUserSetting.UserKey;
                }
                catch
                { }
                finally
                {
                    // The stream and store are closed whether or not reading succeeded.
                    if (iStream != null)
                    {
                        iStream.Close();
                    }
                    iIsolatedStorageFile.Close();
                }
            return userSetting;
        }

        /// <summary>
        /// 写配置文件
        /// </summary>
        /// <param name="userSetting"></param>
        /// <returns></returns>
        public static bool WriteUserSetting(UserSetting userSetting)
        {
            // A null setting returns false without opening storage.
            if (userSetting == null) return false;
            IsolatedStorageFileStream iFileStream = null;
            IsolatedStorageFile iIsolatedStorageFile = null;
            iIsolatedStorageFile = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Domain | IsolatedStorageScope.Assembly,
                null, null);

            XmlSerializer iSerializer = new XmlSerializer(typeof(UserSetting));
            try
            {
                // FileMode.Create replaces any earlier file, so each save overwrites the whole
                // setting.
                iFileStream = new IsolatedStorageFileStream(
                    "SELRENIX.TIACS.bin", FileMode.Create, iIsolatedStorageFile);
                iSerializer.Serialize(iFileStream, userSetting);

                return true;
            }
            catch (Exception)
            {
                // Any failure while opening or serializing is reported only as false.
                return false;
            }
            finally
            {
                // finally runs after the return value is chosen, so the stream and store are
                // closed on both outcomes.
                if (iFileStream != null)
                {
                    iFileStream.Close();
                }
                iIsolatedStorageFile.Close();
            }
        }
    }
}
