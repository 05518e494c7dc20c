using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;
using Ixledex.CashRegisterComm;

namespace Ixledex.CashRegister.Offline
{
    /// <summary>
    /// Opens and closes sessions with the register.
    /// </summary>
    public class OfflineProxyHandler
    {
        public static OfflineProxyHandler Instance { get; } = new OfflineProxyHandler();

        /// <summary>
        /// Opens the link and asks the register for a session. Throws OfflineException when the
        /// register cannot be reached and InvalidCredentialException when it refuses the session.
        /// </summary>
        public IOfflineProxy Setup(IComm comm, IOfflineProxyCallBack callBack, X509Certificate2 certificate, ILogger logger)
        {
            Stream stream;
            try
            {
                stream = comm.Open();
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is InvalidOperationException || e is UnauthorizedAccessException)
            {
                comm.Close();
                throw new OfflineException(OfflineExceptionType.PLUNotConnectedException, e);
            }

            var proxy = new OfflineProxy(comm, stream, callBack, logger);
            try
            {
                var session = new XElement("session");
                if (certificate != null)
                    session.Add(new XAttribute("certificate", certificate.Thumbprint));
                if (proxy.Exchange(session).Name != "ok")
                    throw new InvalidCredentialException();
            }
            catch
            {
                comm.Close();
                throw;
            }

            return proxy;
        }

        public void Stop(IOfflineProxy proxy)
        {
            ((OfflineProxy)proxy).Close();
        }

        /// <summary>
        /// The certificate installed for the register in the user's store, or null.
        /// </summary>
        public X509Certificate2 GetPluCertificate(string cashRegisterId)
        {
            if (string.IsNullOrEmpty(cashRegisterId))
                return null;
            using var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
            return store.Certificates.Find(X509FindType.FindBySubjectName, cashRegisterId, false).FirstOrDefault();
        }
    }
}
