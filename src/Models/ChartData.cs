/*
 * One chart point that pairs a DateTime key with a long value.
 */
using System.ServiceModel;
using System;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class ChartData
    {
        public DateTime Key { get; set; }
        public long Value { get; set; }
    }
}
