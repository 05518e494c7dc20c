/*
 * Lets records return deep copies, untyped or typed through the generic form.
 */
namespace NavXml.Interface
{
    public interface IDeepCloneable
    {
        object DeepClone();
    }

    public interface IDeepCloneable<out T> : IDeepCloneable
    {
        new T DeepClone();
    }
}
