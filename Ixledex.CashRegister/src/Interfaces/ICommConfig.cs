namespace Ixledex.CashRegister.Interfaces
{
    /// <summary>
    /// Settings of one transport (serial port, USB or TCP).
    /// </summary>
    public interface ICommConfig
    {
    }
}
