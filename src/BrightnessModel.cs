using Ixtelin.Synapse3.Common;

namespace Ixtelin.Synapse3.BrightnessModel
{
    /// <summary>
    /// A profile's brightness settings. Charlotte4Profile only creates and swaps it.
    /// </summary>
    public class BrightnessModel : ObservableObjectModel
    {
    }
}
