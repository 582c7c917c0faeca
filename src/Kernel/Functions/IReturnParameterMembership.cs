using KerML_Interfaces.Kernel.Behaviors;

namespace KerML_Interfaces.Kernel.Functions
{
    /// <summary>
    /// A ParameterMembership whose owned member Feature is the result parameter.
    /// </summary>
    public interface IReturnParameterMembership : IParameterMembership
    {
    }
}
