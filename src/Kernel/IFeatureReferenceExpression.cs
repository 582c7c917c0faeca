/*
 * Expression that exposes one derived referent, read-only here and named through the partly
 * qualified Core.Features.IFeature.
 */
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Kernel.Functions;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;

namespace KerML_Interfaces.Kernel;

public interface IFeatureReferenceExpression : IExpression {
    [JsonProperty(PropertyName = "referent", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    Core.Features.IFeature Referent { get; }
}
