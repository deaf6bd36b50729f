// Stand-in for the WMI processor query of System.Management: Mono's System.Management throws
// NotImplementedException there. It holds only the members the form calls, and answers
// Win32_Processor with this machine's first processor, its ProcessorId read from
// /proc/cpuinfo (the identifying fields of the first processor), never empty.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementClass
    {
        readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            if (path != "Win32_Processor")
                throw new NotSupportedException(path);
            var processor = new ManagementObject();
            processor.Properties["ProcessorId"] = new PropertyData(ProcessorId());
            return new ManagementObjectCollection { processor };
        }

        static readonly string[] id_keys = { "vendor_id", "cpu family", "model", "stepping",
            "CPU implementer", "CPU architecture", "CPU variant", "CPU part", "CPU revision" };

        static string ProcessorId()
        {
            var values = new List<string>();
            if (File.Exists("/proc/cpuinfo"))
            {
                foreach (string line in File.ReadLines("/proc/cpuinfo"))
                {
                    if (line.Trim() == "") { if (values.Count > 0) break; continue; }
                    string[] kv = line.Split(new[] { ':' }, 2);
                    if (kv.Length == 2 && id_keys.Contains(kv[0].Trim()))
                        values.Add(kv[1].Trim());
                }
            }
            if (values.Count == 0)
                values.Add(Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER") ?? Environment.MachineName);
            return string.Join("-", values);
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>
    {
    }

    public class ManagementObject
    {
        public Dictionary<string, PropertyData> Properties = new Dictionary<string, PropertyData>();
    }

    public class PropertyData
    {
        public object Value { get; private set; }

        public PropertyData(object value)
        {
            Value = value;
        }
    }
}
