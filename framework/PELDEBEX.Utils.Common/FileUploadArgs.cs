using System;

namespace PELDEBEX.Utils.Common
{
    /// <summary>
    /// Describes the upload of a message's file.
    /// </summary>
    [Serializable]
    public class FileUploadArgs
    {
    }
}
