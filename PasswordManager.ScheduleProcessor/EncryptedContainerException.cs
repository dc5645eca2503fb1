/*
 * Exception whose message reports a container that could not be loaded.
 */
using System;

namespace PasswordManager.ScheduleProcessor
{
    public class EncryptedContainerException : Exception
    {
        public EncryptedContainerException(string message) : base(message) { }
    }
}
