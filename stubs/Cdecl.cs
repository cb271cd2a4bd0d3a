// Stand-in for the native database-export engine, which this machine does not have. It keeps
// each client's error code and progress in native memory; no export runs, so progress stays
// as it is, and Cancel only sets the error code to the canceled value.
using System.Runtime.InteropServices;

namespace Cdecl
{
    internal unsafe struct DBExportClient
    {
        private int m_ErrorCode;
        private int m_Progress;

        public static DBExportClient* NewDBExportClient()
        {
            DBExportClient* client = (DBExportClient*)Marshal.AllocHGlobal(sizeof(DBExportClient));
            client->m_ErrorCode = 0;
            client->m_Progress = 0;
            return client;
        }

        public static void DeleteDBExportClient(DBExportClient* client)
        {
            Marshal.FreeHGlobal((System.IntPtr)client);
        }

        public static int GetErrorCode(DBExportClient* client)
        {
            return client->m_ErrorCode;
        }

        public static int QueryProgress(DBExportClient* client)
        {
            return client->m_Progress;
        }

        public static void Cancel(DBExportClient* client)
        {
            client->m_ErrorCode = 1;
        }
    }

    internal static class MAIN
    {
        public static void __crt_dll_terminate()
        {
            // The stand-in holds no runtime to shut down.
        }
    }
}
