/*
 * Writes objects to files or streams and reads them back in two formats: BinaryFormatter in the
 * nested Binary class and XmlSerializer in the nested Xml class. GetDescription builds a text
 * description of an object's type and value. The path overloads check the path, create a missing
 * directory when writing, open a FileStream and close it themselves. The stream overloads only
 * check the stream for null and leave position, flushing and closing to the caller. A null object
 * on a path or stream write produces no output, and an empty file on a path read returns null or
 * default(T), so both sides pair up.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace DralaTix
{
    /// <summary>
    /// 自訂物件序列化的工具類別
    /// </summary>
    public sealed class Serializations
    {
        #region Style -- Singleton Class
        /// <summary>
        /// 不可從外界進行實體化此類別
        /// </summary>
        private Serializations()
        {
        }

        static Serializations()
        {
        }
        #endregion

        #region Style -- Methods
        /// <summary>
        /// 取得目標物件型別的描述說明
        /// </summary>
        /// <param name="ByObject">目標物件</param>
        public static string GetDescription(object ByObject)
        {
            // ByObject must not be null, because GetType is called on it straight away. The first
            // line names the runtime type. The category tests run in order, so value types are
            // reported with their ToString text before any other test runs.
            Type TargetType = ByObject.GetType();
            string ResultString = "";
            ResultString = "Type = " + TargetType.ToString() + "\r\n";

            if (TargetType.IsValueType)
            {
                ResultString += "Identify = Value\r\n\r\nValue = " + ByObject.ToString();
            }
            else if (TargetType.IsArray)
            {
                ResultString += "Identify = Array\r\n\r\nValue = \r\n";

                Array TargetArray = (Array)ByObject;
                int TargetArrayLength = TargetArray.Length - 1;

                // Each element is written as its index in parentheses followed by the element's
                // ToString text.
                for (int I = 0; I <= TargetArrayLength; I++)
                {
                    ResultString += "(" + I.ToString() + ")" + TargetArray.GetValue(I).ToString();
                    if (I != 0)
                        ResultString += "\r\n";
                }
            }
            else if (TargetType.IsEnum)
            {
                ResultString += "Identify = Enum\r\n\r\nValue = \r\n";

                // The indexes written here are positions in the Enum.GetNames list, not the
                // members' numeric values.
                string[] TargetArray = Enum.GetNames(ByObject.GetType());
                int TargetArrayLength = TargetArray.Length - 1;

                for (int I = 0; I <= TargetArrayLength; I++)
                {
                    ResultString += TargetArray[I] + "(" + I.ToString() + ")";
                    if (I != 0)
                        ResultString += "\r\n";
                }
            }
            else if (TargetType.IsInterface)
            {
                ResultString += "Identify = Interface";
            }
            else if (TargetType.IsClass)
            {
                // Any other reference type ends with the class label and no value text.
                ResultString += "Identify = Class";
            }

            return ResultString;
        }
        #endregion

        #region Style -- Nexted Serialization Class (Binary)
        public sealed class Binary
        {
            #region Style -- Singleton Class
            /// <summary>
            /// 不可從外界進行實體化此類別
            /// </summary>
            private Binary()
            {
            }

            static Binary()
            {
            }
            #endregion

            #region Style -- Method for behavior - Binary
            /// <summary>
            /// 將目標物件將之序列化並儲存至指定的路徑檔案中
            /// </summary>
            /// <param name="ByPath">指定的檔案路徑</param>
            /// <param name="ByObject">目標物件</param>
            /// <typeparam name="T">目標物件型別</typeparam>
            public static void Serialize<T>(string ByPath, T ByObject)
            {
                // A null or empty path raises ArgumentNullException before any directory or file
                // is touched.
                if (string.IsNullOrEmpty(ByPath))
                {
                    string ErrorMessage = "指定的檔案路徑不可為 Nothing";
                    ArgumentNullException ex = new ArgumentNullException(ErrorMessage);
                    throw ex;
                }

                //目錄檢驗
                string WorkingDirectory = System.IO.Path.GetDirectoryName(ByPath);
                // GetDirectoryName gives an empty or null result for a bare file name or a root
                // path. The check then skips directory creation, and a bare name is resolved
                // against the current directory. CreateDirectory creates every missing level.
                if (!string.IsNullOrEmpty(WorkingDirectory) && !System.IO.Directory.Exists(WorkingDirectory))
                    System.IO.Directory.CreateDirectory(WorkingDirectory);

                FileStream Stream;
                try
                {
                    // FileMode.Create truncates an existing file or creates a new one, so the old
                    // content is gone even if serialization then fails or the object is null.
                    Stream = new FileStream(ByPath, FileMode.Create, FileAccess.Write);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                // A null object leaves an empty file, which Deserialize(string) later reads back
                // as default(T) or null.
                if (ByObject != null)
                {
                    IFormatter Formattor = new BinaryFormatter();
                    try
                    {
                        // BinaryFormatter writes the whole object graph, so every type in it must
                        // be serializable, or SerializationException is raised. On any failure the
                        // stream is closed before the exception is rethrown, leaving a partial
                        // file.
                        Formattor.Serialize(Stream, ByObject);
                    }
                    catch (Exception ex)
                    {
                        Stream.Close();
                        Stream = null;
                        throw ex;
                    }
                }

                // Closing flushes the written bytes to disk and releases the file.
                Stream.Close();
                Stream = null;
            }

            /// <summary>
            /// 將目標物件將之序列化並儲存至指定的路徑檔案中
            /// </summary>
            /// <param name="ByPath">指定的檔案路徑</param>
            /// <param name="ByObject">目標物件</param>
            public static void Serialize(string ByPath, object ByObject)
            {
                // Same steps as the generic overload. BinaryFormatter records the object's runtime
                // type in both cases, so the type argument there only shapes the parameter.
                if (string.IsNullOrEmpty(ByPath))
                {
                    string ErrorMessage = "指定的檔案路徑不可為 Nothing";
                    ArgumentNullException ex = new ArgumentNullException(ErrorMessage);
                    throw ex;
                }

                //目錄檢驗
                string WorkingDirectory = System.IO.Path.GetDirectoryName(ByPath);
                if (!string.IsNullOrEmpty(WorkingDirectory) && !System.IO.Directory.Exists(WorkingDirectory))
                    System.IO.Directory.CreateDirectory(WorkingDirectory);

                FileStream Stream;
                try
                {
                    Stream = new FileStream(ByPath, FileMode.Create, FileAccess.Write);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                if (ByObject != null)
                {
                    IFormatter Formattor = new BinaryFormatter();
                    try
                    {
                        Formattor.Serialize(Stream, ByObject);
                    }
                    catch (Exception ex)
                    {
                        Stream.Close();
                        Stream = null;
                        throw ex;
                    }
                }

                Stream.Close();
                Stream = null;
            }

            /// <summary>
            /// 將目標物件將之序列化並儲存至指定的路徑檔案中
            /// </summary>
            /// <typeparam name="T">目標物件型別</typeparam>
            /// <param name="ByStream">指定的串流物件</param>
            /// <param name="ByObject">目標物件</param>
            public static void Serialize<T>(Stream ByStream, T ByObject)
            {
                // Writes at the stream's current position. The stream is not flushed, rewound or
                // closed, so the caller owns it before and after.
                if (ByStream == null)
                {
                    string ErrorMessage = "指定的串流物件不可為 Nothing";
                    ArgumentNullException ex = new ArgumentNullException(ErrorMessage);
                    throw ex;
                }

                if (ByObject != null)
                {
                    IFormatter Formattor = new BinaryFormatter();
                    // A null object writes nothing and leaves the stream position unchanged.
                    Formattor.Serialize(ByStream, ByObject);
                }
            }

            /// <summary>
            /// 將目標物件將之序列化並儲存至指定的路徑檔案中
            /// </summary>
            /// <param name="ByStream">指定的串流物件</param>
            /// <param name="ByObject">目標物件</param>
            public static void Serialize(Stream ByStream, object ByObject)
            {
                // Non-generic twin of the stream overload above: null stream rejected, null object
                // skipped, and the stream left open.
                if (ByStream == null)
                {
                    string ErrorMessage = "指定的串流物件不可為 Nothing";
                    ArgumentNullException ex = new ArgumentNullException(ErrorMessage);
                    throw ex;
                }

                if (ByObject != null)
                {
                    IFormatter Formattor = new BinaryFormatter();
                    Formattor.Serialize(ByStream, ByObject);
                }
            }

            /// <summary>
            /// 將指定路徑的檔案將之解序列化為目標物件
            /// </summary>
            /// <typeparam name="T">目標物件型別</typeparam>
            /// <param name="ByPath"> 目標指定的檔案路徑</param>
            public static T Deserialize<T>(string ByPath)
            {
                // A null or empty path is rejected before any file is opened.
                if (string.IsNullOrEmpty(ByPath))
                {
                    string ErrorMessage = "指定的檔案路徑不可為 Nothing";
                    ArgumentNullException ex = new ArgumentNullException(ErrorMessage);
                    throw ex;
                }

                FileStream Stream;
                try
                {
                    // FileMode.Open requires an existing file. A FileNotFoundException from the
                    // constructor passes through the catch below.
                    Stream = new FileStream(ByPath, FileMode.Open, FileAccess.Read);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                IFormatter Formattor = new BinaryFormatter();
                // A zero-length file returns default(T) without deserializing, matching the empty
                // file Serialize leaves for a null object.
                if (Stream.Length > 0)
                {
                    // The cast throws InvalidCastException when the root of the stored graph is
                    // not a T.
                    T ResultObject = (T)Formattor.Deserialize(Stream);
                    Stream.Close();
                    Stream = null;
                    return ResultObject;
                }
                else
                    return default(T);
            }

            /// <summary>
            /// 將指定路徑的檔案將之解序列化為目標物件
            /// </summary>
            /// <param name="ByPath"> 目標指定的檔案路徑</param>
            public static object Deserialize(string ByPath)
            {
                if (string.IsNullOrEmpty(ByPath))
                {
                    string ErrorMessage = "指定的檔案路徑不可為 Nothing";
                    ArgumentNullException ex = new ArgumentNullException(ErrorMessage);
                    throw ex;
                }

                FileStream Stream;
                try
                {
                    Stream = new FileStream(ByPath, FileMode.Open, FileAccess.Read);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                IFormatter Formattor = new BinaryFormatter();
                // Returns whatever root object the file holds, without a cast, or null for an
                // empty file.
                if (Stream.Length > 0)
                {
                    object ResultObject = Formattor.Deserialize(Stream);
                    Stream.Close();
                    Stream = null;
                    return ResultObject;
                }
                else
                    return null;
            }

            /// <summary>
            /// 將指定路徑的檔案將之解序列化為目標物件
            /// </summary>
            /// <typeparam name="T">目標物件型別</typeparam>
            /// <param name="ByStream"> 目標指定的檔案路徑</param>
            public static T Deserialize<T>(Stream ByStream)
            {
                if (ByStream == null)
                {
                    string ErrorMessage = "指定的串流物件不可為 Nothing";
                    ArgumentNullException ex = new ArgumentNullException(ErrorMessage);
                    throw ex;
                }

                IFormatter Formattor = new BinaryFormatter();
                // Reads one object graph starting at the stream's current position. An empty or
                // fully consumed stream makes BinaryFormatter throw SerializationException instead
                // of returning a default.
                var Result = (T)Formattor.Deserialize(ByStream);

                return Result;
            }

            /// <summary>
            /// 將指定路徑的檔案將之解序列化為目標物件
            /// </summary>
            /// <param name="ByStream"> 目標指定的檔案路徑</param>
            public static object Deserialize(Stream ByStream)
            {
                if (ByStream == null)
                {
                    string ErrorMessage = "指定的串流物件不可為 Nothing";
                    ArgumentNullException ex = new ArgumentNullException(ErrorMessage);
                    throw ex;
                }

                IFormatter Formattor = new BinaryFormatter();
                // Same read as the generic overload but returns the root uncast. The stream's
                // position is left after the graph, so consecutive calls read consecutive graphs.
                var Result = Formattor.Deserialize(ByStream);

                return Result;
            }
            #endregion

        #endregion
        }

        #region Style -- Nexted Serialization Class (XML)
        /// <summary>
        /// Every writer builds its XmlSerializer from the object's runtime type, except the generic
        /// stream overload, which uses typeof(T). XmlSerializer needs a public parameterless
        /// constructor and writes only public fields and properties.
        /// </summary>
        public sealed class Xml
        {
            #region Style -- Singleton Class
            /// <summary>
            /// 不可從外界進行實體化此類別
            /// </summary>
            private Xml()
            {
            }

            static Xml()
            {
            }
            #endregion

            #region Style -- Method for behavior - XML
            /// <summary>
            /// 將目標物件將之序列化並儲存至指定的路徑檔案中
            /// </summary>
            /// <param name="ByPath">指定的檔案路徑</param>
            /// <param name="ByObject">目標物件</param>
            /// <typeparam name="T">目標物件型別</typeparam>
            public static void Serialize<T>(string ByPath, T ByObject)
            {
                // A null or empty path is rejected before any directory or file is touched.
                if (string.IsNullOrEmpty(ByPath))
                {
                    string ErrorMessage = "指定的檔案路徑不可為 Nothing";
                    ArgumentNullException ex = new ArgumentNullException(ErrorMessage);
                    throw ex;
                }

                //目錄檢驗
                string WorkingDirectory = System.IO.Path.GetDirectoryName(ByPath);
                // The directory is created only when the path has a directory part that does not
                // exist yet.
                if (!string.IsNullOrEmpty(WorkingDirectory) && !System.IO.Directory.Exists(WorkingDirectory))
                    System.IO.Directory.CreateDirectory(WorkingDirectory);

                FileStream Stream;
                try
                {
                    // The file is truncated or created here, before the object is checked for
                    // null.
                    Stream = new FileStream(ByPath, FileMode.Create, FileAccess.Write);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                if (ByObject != null)
                {
                    // The serializer is built from the runtime type, not T, so the root element
                    // matches the instance's actual class.
                    XmlSerializer Formattor = new XmlSerializer(ByObject.GetType());
                    try
                    {
                        // On failure the stream is closed and the exception rethrown, leaving a
                        // truncated file.
                        Formattor.Serialize(Stream, ByObject);
                    }
                    catch (Exception ex)
                    {
                        Stream.Close();
                        Stream = null;
                        throw ex;
                    }
                }

                // Closing flushes the XML to disk, including the empty file left for a null
                // object.
                Stream.Close();
                Stream = null;
            }

            /// <summary>
            /// 將目標物件將之序列化並儲存至指定的路徑檔案中
            /// </summary>
            /// <param name="ByPath">指定的檔案路徑</param>
            /// <param name="ByObject">目標物件</param>
            public static void Serialize(string ByPath, object ByObject)
            {
                if (string.IsNullOrEmpty(ByPath))
                {
                    string ErrorMessage = "指定的檔案路徑不可為 Nothing";
                    ArgumentNullException ex = new ArgumentNullException(ErrorMessage);
                    throw ex;
                }

                //目錄檢驗
                string WorkingDirectory = System.IO.Path.GetDirectoryName(ByPath);
                if (!string.IsNullOrEmpty(WorkingDirectory) && !System.IO.Directory.Exists(WorkingDirectory))
                    System.IO.Directory.CreateDirectory(WorkingDirectory);

                FileStream Stream;
                try
                {
                    Stream = new FileStream(ByPath, FileMode.Create, FileAccess.Write);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                if (ByObject != null)
                {
                    // Same as the generic path overload: runtime type, same null handling.
                    XmlSerializer Formattor = new XmlSerializer(ByObject.GetType());
                    try
                    {
                        Formattor.Serialize(Stream, ByObject);
                    }
                    catch (Exception ex)
                    {
                        Stream.Close();
                        Stream = null;
                        throw ex;
                    }
                }

                Stream.Close();
                Stream = null;
            }

            /// <summary>
            /// 將目標物件將之序列化並儲存至指定的路徑檔案中
            /// </summary>
            /// <typeparam name="T">目標物件型別</typeparam>
            /// <param name="ByStream">指定的串流物件</param>
            /// <param name="ByObject">目標物件</param>
            public static void Serialize<T>(Stream ByStream, T ByObject)
            {
                if (ByStream == null)
                {
                    string ErrorMessage = "指定的串流物件不可為 Nothing";
                    ArgumentNullException ex = new ArgumentNullException(ErrorMessage);
                    throw ex;
                }

                if (ByObject != null)
                {
                    // Uses typeof(T), so the root element and members follow T. An instance of a
                    // derived class that T's serializer does not know raises
                    // InvalidOperationException.
                    XmlSerializer Formattor = new XmlSerializer(typeof(T));
                    Formattor.Serialize(ByStream, ByObject);
                }
            }

            /// <summary>
            /// 將目標物件將之序列化並儲存至指定的路徑檔案中
            /// </summary>
            /// <param name="ByStream">指定的串流物件</param>
            /// <param name="ByObject">目標物件</param>
            public static void Serialize(Stream ByStream, object ByObject)
            {
                if (ByStream == null)
                {
                    string ErrorMessage = "指定的串流物件不可為 Nothing";
                    ArgumentNullException ex = new ArgumentNullException(ErrorMessage);
                    throw ex;
                }

                if (ByObject != null)
                {
                    // Uses the runtime type, so any instance XmlSerializer can handle is accepted
                    // whatever its declared type.
                    XmlSerializer Formattor = new XmlSerializer(ByObject.GetType());
                    Formattor.Serialize(ByStream, ByObject);
                }
            }

            /// <summary>
            /// 將目標物件序列化為一 XML 字串
            /// </summary>
            /// <param name="ByObject">物件實體</param>
            public static string Serialize(object ByObject)
            {
                // Unlike the other writers there is no null check, so a null ByObject fails at
                // GetType with NullReferenceException.
                XmlSerializer XmlSerializer = new XmlSerializer(ByObject.GetType());
                StringBuilder StringBuilder = new StringBuilder();
                StringWriter StringWriter = new StringWriter(StringBuilder);

                // Disposing the StringWriter does not clear the StringBuilder read after the
                // block. Because StringWriter reports UTF-16, the XML declaration in the result
                // names utf-16.
                using (StringWriter)
                {
                    XmlSerializer.Serialize(StringWriter, ByObject);
                }

                return StringBuilder.ToString();
            }

            /// <summary>
            /// 從一個指定的 XML 字串中進行反序列化
            /// </summary>
            /// <typeparam name="T">物件型別</typeparam>
            /// <param name="ByXmlString">XML 字串</param>
            public static T DeserializeFrom<T>(string ByXmlString)
            {
                // Parses the whole string into a DOM first. An empty or malformed string makes
                // LoadXml throw XmlException.
                XmlDocument XmlDocument = new XmlDocument();
                // With no resolver, the document does not fetch external resources such as an
                // external DTD while loading.
                XmlDocument.XmlResolver = null;
                XmlDocument.LoadXml(ByXmlString);

                // Reading from the root element hands the serializer the element tree without the
                // XML declaration or other prolog nodes. The root name must match what the
                // serializer for T expects.
                XmlNodeReader Reader = new XmlNodeReader(XmlDocument.DocumentElement);

                XmlSerializer Serializer = new XmlSerializer(typeof(T));
                var Result = Serializer.Deserialize(Reader);

                return (T)Result;
            }

            /// <summary>
            /// 將指定路徑的檔案將之解序列化為目標物件
            /// </summary>
            /// <typeparam name="T">目標物件型別</typeparam>
            /// <param name="ByPath">指定的檔案路徑</param>
            public static T Deserialize<T>(string ByPath)
            {
                if (string.IsNullOrEmpty(ByPath))
                {
                    string ErrorMessage = "指定的檔案路徑不可為 Nothing";
                    ArgumentNullException ex = new ArgumentNullException(ErrorMessage);
                    throw ex;
                }

                FileStream Stream;
                try
                {
                    Stream = new FileStream(ByPath, FileMode.Open, FileAccess.Read);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                // The serializer is created before the length check, so XmlSerializer's
                // constructor runs even for an empty file.
                XmlSerializer Formattor = new XmlSerializer(typeof(T));
                // A zero-length file returns default(T) without reading, mirroring the empty file
                // written for a null object.
                if (Stream.Length > 0)
                {
                    // A root element that does not match T makes Deserialize throw
                    // InvalidOperationException.
                    T ResultObject = (T)Formattor.Deserialize(Stream);
                    Stream.Close();
                    Stream = null;
                    return ResultObject;
                }
                else
                    return default(T);
            }

            /// <summary>
            /// 將指定路徑的檔案將之解序列化為目標物件
            /// </summary>
            /// <param name="ByPath">指定的檔案路徑</param>
            /// <param name="ByType">目標物件型別</param>
            public static object Deserialize(string ByPath, Type ByType)
            {
                if (string.IsNullOrEmpty(ByPath))
                {
                    string ErrorMessage = "指定的檔案路徑不可為 Nothing";
                    ArgumentNullException ex = new ArgumentNullException(ErrorMessage);
                    throw ex;
                }

                FileStream Stream;
                try
                {
                    Stream = new FileStream(ByPath, FileMode.Open, FileAccess.Read);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                // The target type is supplied at run time, and the caller casts the returned
                // object. An empty file returns null.
                XmlSerializer Formattor = new XmlSerializer(ByType);
                if (Stream.Length > 0)
                {
                    object ResultObject = Formattor.Deserialize(Stream);
                    Stream.Close();
                    Stream = null;
                    return ResultObject;
                }
                else
                    return null;
            }

            /// <summary>
            /// 將指定路徑的檔案將之解序列化為目標物件
            /// </summary>
            /// <typeparam name="T">目標物件型別</typeparam>
            /// <param name="ByStream">指定的檔案路徑</param>
            public static T Deserialize<T>(Stream ByStream)
            {
                if (ByStream == null)
                {
                    string ErrorMessage = "指定的串流物件不可為 Nothing";
                    ArgumentNullException ex = new ArgumentNullException(ErrorMessage);
                    throw ex;
                }

                XmlSerializer Formattor = new XmlSerializer(typeof(T));
                // Reads starting at the stream's current position and leaves the stream open. An
                // empty stream makes XmlSerializer throw InvalidOperationException instead of
                // returning a default.
                var Result = (T)Formattor.Deserialize(ByStream);

                return Result;
            }

            /// <summary>
            /// 將指定路徑的檔案將之解序列化為目標物件
            /// </summary>
            /// <param name="ByStream">指定的檔案路徑</param>
            /// <param name="ByType">目標物件型別</param>
            public static object Deserialize(Stream ByStream, Type ByType)
            {
                if (ByStream == null)
                {
                    string ErrorMessage = "指定的串流物件不可為 Nothing";
                    ArgumentNullException ex = new ArgumentNullException(ErrorMessage);
                    throw ex;
                }

                // Same read as the generic stream overload, with the type given at run time and
                // the result returned uncast.
                XmlSerializer Formattor = new XmlSerializer(ByType);
                var Result = Formattor.Deserialize(ByStream);

                return Result;
            }
            #endregion
        }
        #endregion

    }
}
