/*
 * Defines the exception raised when saving a project file fails, with a message and optionally the
 * exception that caused it.
 */
using System;

namespace FileModule
{
    /// <summary>
    /// 工程文件保存失败
    /// </summary>
    public class SaveFileException : Exception
    {
        public SaveFileException(string message) : base(message)
        {
        }

        public SaveFileException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
