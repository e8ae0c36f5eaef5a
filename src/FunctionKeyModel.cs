using Ixtelin.Synapse3.Common;

namespace Ixtelin.Synapse3.CommonFunctionKeyModel
{
    /// <summary>
    /// A profile's function-key settings. Charlotte4Profile only creates and swaps it.
    /// </summary>
    public class FunctionKeyModel : ObservableObjectModel
    {
    }
}
