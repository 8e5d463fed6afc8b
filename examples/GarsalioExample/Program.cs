/*
 * Enumerates attached readers and opens the first one. It pages through that reader's event
 * records and prints each one, then prints two lists of file names read from the same device path.
 * It returns 1 when no reader is found and 0 otherwise.
 */
using System;
using GARSALIO.PatrolSDK;

namespace GarsalioExample
{
    /// <summary>
    /// Opens the first reader through GARSALIO.PatrolSDK and prints its event records and picture names.
    /// </summary>
    static class Program
    {
        static int Main()
        {
            EventDeviceSDK sdk = new EventDeviceSDK();
            // A count of zero ends the program before any device path is requested.
            if (sdk.EnumEventPatrolDevice() == 0)
            {
                Console.WriteLine("no reader attached");
                return 1;
            }
            string path = sdk.GetDevicePath(0);
            Console.WriteLine("reader {0}", sdk.GetDeviceID(path));
            EventDeviceSDK.RECORD[] records;
            // Each successful call yields a batch, and the next request starts at the previous
            // start plus the batch size; for example, start 0 with 50 records gives start 50. The
            // loop ends at the first call that returns false.
            for (ushort start = 0; sdk.GetEventRecord(path, start, out records); start += (ushort)records.Length)
            {
                foreach (EventDeviceSDK.RECORD r in records)
                    Console.WriteLine("{0:yyyy-MM-dd HH:mm:ss} spot {1:X8} inspector {2:X8} events {3}", r.time, r.SpotCardNum, r.IDOfInspector, string.Join("/", r.EventList));
            }
            FileOperator files = new FileOperator();
            // Empty names in either list are skipped rather than printed.
            foreach (string name in files.GetLinknullNoExtensionFileNames(path))
                if (name != "") Console.WriteLine("picture {0}", name);
            foreach (string name in files.GetLinkNoExtensionFileNames(path))
                if (name != "") Console.WriteLine("picture {0}", name);
            return 0;
        }
    }
}
