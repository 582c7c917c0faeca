namespace KerML_Interfaces.Kernel;

/// <summary>
/// A Connector whose two ends always have the same values.
/// </summary>
public interface IBindingConnector : IConnector {
}
