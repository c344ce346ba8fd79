/*
 * Groups FileType entries under a category ID and name, using public fields rather than
 * properties.
 */
using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class FileTypeCategory
    {
        public int ID;
        public string Name;
        public IEnumerable<FileType> FileTypes;
    }
}
