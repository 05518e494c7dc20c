/*
 * Errors of a register session. Each OfflineException carries one OfflineExceptionType and takes
 * its message from OfflineExceptionTypeHelper's table; ClosedEventArgs goes with the
 * session-closed callback.
 */
using System;
using System.Collections.Generic;

namespace Ixledex.CashRegister.Offline
{
    /// <summary>
    /// OfflineProxy.Exchange parses an error reply's type attribute into these member names, so
    /// renaming one changes which register errors are recognised.
    /// </summary>
    public enum OfflineExceptionType
    {
        PLUNotConnectedException,
        ConnectionClosedException,
        TimeOutException,
        CommunicationException,
        InvalidMessageException,
    }

    public class OfflineException : Exception
    {
        public OfflineException(OfflineExceptionType type, Exception innerException = null)
            : base(OfflineExceptionTypeHelper.OfflineExceptionTypeNames[type], innerException)
        {
            Type = type;
        }

        public OfflineExceptionType Type { get; }
    }

    public static class OfflineExceptionTypeHelper
    {
        /// <summary>
        /// Every enum member has an entry here; a new member needs one too, or the constructor's
        /// lookup throws KeyNotFoundException.
        /// </summary>
        public static readonly IDictionary<OfflineExceptionType, string> OfflineExceptionTypeNames = new Dictionary<OfflineExceptionType, string>
        {
            { OfflineExceptionType.PLUNotConnectedException, "A pénztárgép nincs csatlakoztatva!" },
            { OfflineExceptionType.ConnectionClosedException, "A kapcsolat a pénztárgéppel megszakadt!" },
            { OfflineExceptionType.TimeOutException, "A pénztárgép nem válaszolt időben!" },
            { OfflineExceptionType.CommunicationException, "Hiba a pénztárgéppel való kommunikáció közben!" },
            { OfflineExceptionType.InvalidMessageException, "A pénztárgép érvénytelen üzenetet küldött!" },
        };
    }

    public class ClosedEventArgs : EventArgs
    {
    }
}
