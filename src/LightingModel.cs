using Ixtelin.Synapse3.Common;

namespace Ixtelin.Synapse3.Model.LightingModel
{
    /// <summary>
    /// A profile's lighting settings. Charlotte4Profile only creates and swaps it.
    /// </summary>
    public class LightingModel : ObservableObjectModel
    {
    }
}
