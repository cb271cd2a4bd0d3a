using System;

namespace VideoOS.DBExporterClient
{
    public enum ErrorCode
    {
        NO_ERROR_OCCURRED                    = 0,
        EXPORT_HAS_BEEN_CANCELED             = 1,
        COPYING_SOURCE_FILES_FAILED          = 2,
        CONNECTING_TO_IMAGE_SERVER_FAILED    = 3,
        ERROR_GETTING_IPIX_PARAMETERS        = 4,
        ERROR_GETTING_MEDIA_DATA             = 5,
        ERROR_ADDING_RECORD                  = 6,
        CREATING_OUTPUT_DATABASE_FAILED      = 7,
        ERROR_ZIPPING_OR_ENCRYPTING_MEDIA_DATA = 8,
        ERROR_WRITING_SURVPRO2INI_FILE       = 9,
        ERROR_WRITING_BROWSERINI_FILE        = 10,
        ERROR_WRITING_AUTORUNINF_FILE        = 11,
        UNKNOWN_ERROR                        = 12
    };

    public partial class DBExportClient
    {
#pragma warning disable 1591
        /// <summary>
        /// Created in the constructor and passed to every native call; it must stay valid until
        /// __dtor runs.
        /// </summary>
        unsafe private Cdecl.DBExportClient* m_DBExportClient;
        unsafe public DBExportClient()
        {
            m_DBExportClient = Cdecl.DBExportClient.NewDBExportClient();
        }
        unsafe public ErrorCode GetErrorCode()
        {
            // The native code is an int; each known value maps explicitly, so adding a member to
            // ErrorCode also needs a case here.
            switch(Cdecl.DBExportClient.GetErrorCode(m_DBExportClient))
            {
            case 0:  return ErrorCode.NO_ERROR_OCCURRED;
            case 1:  return ErrorCode.EXPORT_HAS_BEEN_CANCELED;
            case 2:  return ErrorCode.COPYING_SOURCE_FILES_FAILED;
            case 3:  return ErrorCode.CONNECTING_TO_IMAGE_SERVER_FAILED;
            case 4:  return ErrorCode.ERROR_GETTING_IPIX_PARAMETERS;
            case 5:  return ErrorCode.ERROR_GETTING_MEDIA_DATA;
            case 6:  return ErrorCode.ERROR_ADDING_RECORD;
            case 7:  return ErrorCode.CREATING_OUTPUT_DATABASE_FAILED;
            case 8:  return ErrorCode.ERROR_ZIPPING_OR_ENCRYPTING_MEDIA_DATA;
            case 9:  return ErrorCode.ERROR_WRITING_SURVPRO2INI_FILE;
            case 10: return ErrorCode.ERROR_WRITING_BROWSERINI_FILE;
            case 11: return ErrorCode.ERROR_WRITING_AUTORUNINF_FILE;
            // Any code outside 0 to 11, including a newer native code, collapses to UNKNOWN_ERROR
            // instead of becoming an undefined enum value.
            default: return ErrorCode.UNKNOWN_ERROR;
            }
        }
        unsafe public int QueryProgress()
        {
            return Cdecl.DBExportClient.QueryProgress(m_DBExportClient);
        }
        unsafe public void Cancel()
        {
            Cdecl.DBExportClient.Cancel(m_DBExportClient);
        }
        public void __dtor()
        {
            // Finalization is suppressed before the native object is released, so the finalizer
            // cannot release it a second time.
            GC.SuppressFinalize(this);
            this.FinalizeNative();
        }
        ~DBExportClient()
        {
            this.FinalizeNative();
        }
        unsafe private void FinalizeNative()
        {
            // Cleared after the release, so a second call finds nothing to release.
            if (m_DBExportClient != null)
            {
                Cdecl.DBExportClient.DeleteDBExportClient(m_DBExportClient);
                m_DBExportClient = null;
            }
        }
    }


    public class ManagedWrapper
    {
        /// <summary>
        /// Returns 0 when the native runtime shut down, or 1 when it threw; the exception is only
        /// written to the console, never rethrown.
        /// </summary>
        public static int mterminate()
        {
            int status = 0;
            try {
                Cdecl.MAIN.__crt_dll_terminate();
            }
            catch (System.Exception ex){
                System.Console.WriteLine(ex);
                status = 1;
            }
            return status;
        }
    }

#pragma warning restore 1591

}
