/*
 * Receives the offline proxy's notifications. A close stops communication through the
 * CommunicationHelper singleton, and log download progress is re-raised as the
 * DownloadLogProgressChanged event. The receipt, shift and cash events are ignored, and Ping
 * always answers true.
 */
using System;
using Ixledex.CashRegister.Messages;
using Ixledex.CashRegister.Offline;
using ShiftEvent = Ixledex.CashRegister.Messages.ShiftEvent;

namespace Ixledex.ServiceMain
{
    public class OfflineProxyCallback : IOfflineProxyCallBack
    {
        public event Action<int, int> DownloadLogProgressChanged;
        protected virtual void OnDownloadLogProgressChanged(int count, int index)
        {
            // Copying the delegate first keeps a handler removed on another thread from making the
            // null check stale.
            Action<int, int> handler = DownloadLogProgressChanged;
            if (handler != null) handler(count, index);
        }

        #region IOfflineProxyCallBack Members

        public void OnClosed(ClosedEventArgs e)
        {
            // This clears OfflineProxy, so the next StartCommunication builds a new proxy.
            CommunicationHelper.Instance.StopCommunication();
        }

        public void DownloadLogProgress(int count, int index)
        {
            OnDownloadLogProgressChanged(count, index);
        }

        public void ShiftEvent(string apNumber, ShiftEvent shiftEvent)
        {
        }

        public void CashInOut(string apNumber, CashInOut cashInOut)
        {
        }

        public void AbortReceipt(string apNumber, string receiptNumber)
        {
        }

        public void CloseReceipt(string apNumber, Receipt receipt)
        {
        }

        public bool Ping(string apNumber)
        {
            return true;
        }

        #endregion
    }
}
