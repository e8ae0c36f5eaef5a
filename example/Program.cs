using System;
using Contract.Common;
using Ixtelin.Synapse3.ButtonGroupModel;
using Ixtelin.Synapse3.Common;
using Ixtelin.Synapse3.Model;

// The part of the device-settings program that uses these models: it sets the current device,
// builds the device model, fills its profile list and shows the button list panel.
if (args.Length < 3 || !Enum.IsDefined(typeof(KeyboardLayout), args[1]))
{
    Console.Error.WriteLine("usage: dotnet run --project example -- \"<device name>\" <US|UK> <profile> [<profile>...]");
    return 1;
}

ApplicationSetting.GetApplicationSettingInstance().CurrentDevice = new Device { Name = args[0], Layout = Enum.Parse<KeyboardLayout>(args[1]) };
Charlotte4 device = new Charlotte4();
device.PropertyChanged += (sender, e) =>
{
    PropertyChangedExtendedEventArgs change = (PropertyChangedExtendedEventArgs)e;
    Console.WriteLine($"{change.PropertyName}: {Show(change.OldValue)} -> {Show(change.NewValue)}");
};

Console.WriteLine($"DeviceName: {device.DeviceName}");
foreach (ButtonGroup group in device.SelectedProfile.GetSetButtonGroup)
{
    Console.WriteLine($"  {group.Name}: {String.Join(", ", group.Buttons)}");
}

for (int i = 2; i < args.Length; i++)
{
    Charlotte4Profile profile = new Charlotte4Profile();
    profile.DeviceProfile = new Profile { Name = args[i] };
    device.GetProfileList.Add(profile);
    device.SelectedProfile = profile;
    Console.WriteLine($"ProfileNameLocal: {profile.ProfileNameLocal}");
}
device.IsButtonListVisible = true;
return 0;

// A profile is shown by its local name; the placeholder profile has none.
static String Show(Object value)
{
    return (value is Charlotte4Profile profile ? profile.ProfileNameLocal : value?.ToString()) ?? "(none)";
}
