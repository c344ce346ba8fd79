using System.IO;
using System.Runtime.Serialization;

namespace LANDETRO.WebMonitor.UI.Common.Extensions
{
    public static class CloneExtensions
    {
        /// <summary>
        /// A deep copy of a data contract, made by serializing it and reading it back, so that no list or
        /// nested part is shared with the source.
        /// </summary>
        public static T Clone<T>(this T source)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, source);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}
