/*
 * Copies an object graph by serializing it to memory with BinaryFormatter, reading it back, and
 * casting the copy to T.
 */
using System.Linq.Expressions;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace ObroBex.ProjectEngine
{
    public static class LinqHelper<T>
    { 
        /// <summary>
        /// Make a deep Copy Of the Class
        /// </summary>
        /// <returns></returns>
        public static T DeepCopy(object objectToCopy)
        {
            using (var stream = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                // Every object reached must be serializable, or Serialize throws.
                formatter.Serialize(stream, objectToCopy);
                stream.Seek(0, SeekOrigin.Begin);
                return (T)formatter.Deserialize(stream);
            }
        }
    }
}
