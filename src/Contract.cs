using System;

namespace Contract.Common
{
    public enum KeyboardLayout
    {
        US,
        UK
    }

    /// <summary>
    /// A keyboard device. Its layout names the button assignment list file.
    /// </summary>
    public class Device
    {
        public String Name { get; set; }
        public KeyboardLayout Layout { get; set; }
    }

    /// <summary>
    /// A device profile, known by its name.
    /// </summary>
    public class Profile
    {
        public String Name { get; set; }
    }
}
