using System;
using System.Collections.ObjectModel;

namespace Ixtelin.Synapse3.ButtonGroupModel
{
    /// <summary>
    /// One group of the button assignment list, as the JSON list file holds it.
    /// </summary>
    public class ButtonGroup
    {
        public String Name { get; set; }
        public ObservableCollection<String> Buttons { get; set; }
    }
}
