using Ixtelin.Synapse3.Common;

namespace Ixtelin.Synapse3.GamingModeModel
{
    /// <summary>
    /// A profile's gaming-mode settings. Charlotte4Profile only creates and swaps it.
    /// </summary>
    public class GamingModeModel : ObservableObjectModel
    {
    }
}
