using System;
using System.IO;
using System.Runtime.CompilerServices;
using torneTec.BusCodingLib.FlexRay.Fibex3;

namespace BusNavigator.Tests.FlexRay
{
    /// <summary>
    /// tests/FlexRay/Samples/cluster.fibex3.xml, optionally changed by text replacements, written to a
    /// temp file. The cluster CL1 (sawtooth bit counting, low-high bit order) has channels CH_A (FT_1: slot 5, base 0, rep 2; FT_2: slot 7,
    /// cycle 3) and CH_B (FT_B1: slot 9, base 1, rep 4, no port); ECU_1 sends FT_1, ECU_2 receives FT_1
    /// and sends FT_2.
    /// </summary>
    internal static class FibexSample
    {
        public static string Write(params string[] oldNew) => WriteFrom(oldNew);

        /// <summary>The sample's first cluster.</summary>
        public static Fibex_3_FlexRayClusterDescription Load(params string[] oldNew) =>
            new Fibex_3_FlexRayClusterDescription(WriteFrom(oldNew), 0);

        private static string WriteFrom(string[] oldNew, [CallerFilePath] string here = "")
        {
            string text = File.ReadAllText(Path.Combine(Path.GetDirectoryName(here), "Samples", "cluster.fibex3.xml"));
            for (int i = 0; i < oldNew.Length; i += 2)
            {
                if (!text.Contains(oldNew[i]))
                    throw new ArgumentException("not in the sample: " + oldNew[i]);
                text = text.Replace(oldNew[i], oldNew[i + 1]);
            }
            string path = Path.Combine(Path.GetTempPath(), "fx" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, text);
            return path;
        }
    }
}
