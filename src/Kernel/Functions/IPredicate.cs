namespace KerML_Interfaces.Kernel.Functions
{
    /// <summary>
    /// A Function whose result is a single Boolean value.
    /// </summary>
    public interface IPredicate : IFunction
    {
    }
}
