namespace Ixledex.CashRegister.Messages.Validation
{
    /// <summary>
    /// A validation attribute that checks the whole object rather than one property value.
    /// </summary>
    public interface IRequiresValidationContext
    {
        bool RequiresValidationContext { get; }
    }
}
