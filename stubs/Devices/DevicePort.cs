// Stand-in for the till's devices behind their ports (receipt printer, customer display): the
// managed half of libDevicePorts.so, whose CreateFile calls Open. Each port is a file named after
// it in the device folder (environment variable DEVICE_FOLDER, else "devices" beside the program);
// everything the code writes to the port is appended to that file.
using System;
using System.IO;

namespace StandIn
{
    public static class DevicePort
    {
        /// <summary>The raw handle of the port's file opened for appending; -1 when it cannot be opened.</summary>
        public static IntPtr Open(string port)
        {
            try
            {
                string folder = Environment.GetEnvironmentVariable("DEVICE_FOLDER");
                if (string.IsNullOrEmpty(folder))
                    folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices");
                FileStream file = new FileStream(Path.Combine(folder, port), FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                // The caller's FileStream owns the handle from now on.
                IntPtr handle = file.SafeFileHandle.DangerousGetHandle();
                file.SafeFileHandle.SetHandleAsInvalid();
                GC.SuppressFinalize(file);
                return handle;
            }
            catch (Exception)
            {
                return new IntPtr(-1);
            }
        }
    }
}
