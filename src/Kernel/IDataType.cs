using KerML_Interfaces.Core.Classifiers;

namespace KerML_Interfaces.Kernel;

/// <summary>
/// A Classifier of data values, which have no identity of their own.
/// </summary>
public interface IDataType : IClassifier {
}
