/*
 * Tests of the Charlotte4 device model and its Charlotte4Profile. Each test first puts a new
 * Device on the shared ApplicationSetting, then builds a model and checks what it exposes. Listen
 * subscribes to PropertyChanged and collects each change, so a test can check how many changes
 * were raised and the name, old value and new value of each.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Contract.Common;
using Ixtelin.Synapse3.Common;
using Xunit;

namespace Ixtelin.Synapse3.Model.Tests
{
    // One class, so that the tests, which share the static ApplicationSetting, run one at a time.
    public class Charlotte4Tests
    {
        /// <summary>
        /// Replaces the whole Device on the shared instance, so each test sees only the name and
        /// layout it set, not one left by an earlier test.
        /// </summary>
        private static void UseDevice(String name, KeyboardLayout layout)
        {
            ApplicationSetting.GetApplicationSettingInstance().CurrentDevice = new Device { Name = name, Layout = layout };
        }

        /// <summary>
        /// The cast holds because OnPropertyChanged always sends PropertyChangedExtendedEventArgs.
        /// The returned list fills as events arrive, so it must be read after the changes are made.
        /// </summary>
        private static List<PropertyChangedExtendedEventArgs> Listen(ObservableObjectModel model)
        {
            var changes = new List<PropertyChangedExtendedEventArgs>();
            model.PropertyChanged += (sender, e) => changes.Add((PropertyChangedExtendedEventArgs)e);
            return changes;
        }

        [Fact]
        public void NewDeviceTakesTheCurrentDeviceNameWithNoProfilesAndHiddenPanels()
        {
            UseDevice("Desk Keyboard", KeyboardLayout.US);

            var device = new Charlotte4();

            Assert.Equal("Desk Keyboard", device.DeviceName);
            Assert.Empty(device.GetProfileList);
            Assert.NotNull(device.SelectedProfile);
            Assert.False(device.IsButtonListVisible);
            Assert.False(device.IsButtonActionVisible);
        }

        [Fact]
        public void SetterRaisesNameOldAndNewValueOnlyOnARealChange()
        {
            UseDevice("Desk Keyboard", KeyboardLayout.US);
            var device = new Charlotte4();
            var changes = Listen(device);

            device.DeviceName = "Travel Keyboard";
            // Assigning the same value again must raise nothing; Assert.Single below fails if a
            // second change was recorded.
            device.DeviceName = "Travel Keyboard";

            var change = Assert.Single(changes);
            Assert.Equal("DeviceName", change.PropertyName);
            Assert.Equal("Desk Keyboard", change.OldValue);
            Assert.Equal("Travel Keyboard", change.NewValue);
        }

        [Fact]
        public void NewProfileLoadsTheButtonGroupsOfTheCurrentLayout()
        {
            UseDevice("Desk Keyboard", KeyboardLayout.US);
            var us = new Charlotte4Profile().GetSetButtonGroup.SelectMany(group => group.Buttons).ToList();
            UseDevice("Desk Keyboard", KeyboardLayout.UK);
            var uk = new Charlotte4Profile().GetSetButtonGroup.SelectMany(group => group.Buttons).ToList();
            // 99 is not a member of KeyboardLayout; the profile is expected to end up with an
            // empty group list rather than throw.
            UseDevice("Desk Keyboard", (KeyboardLayout)99);
            var none = new Charlotte4Profile().GetSetButtonGroup;

            Assert.Contains("Left Shift", us);
            // Except yields the distinct UK buttons that are not in the US list; exactly one such
            // button is expected.
            Assert.Equal(new[] { "Non-US Backslash" }, uk.Except(us));
            Assert.Empty(none);
        }

        [Fact]
        public void ReplacedDeviceProfileGivesItsNameToProfileNameLocal()
        {
            UseDevice("Desk Keyboard", KeyboardLayout.US);
            var profile = new Charlotte4Profile { DeviceProfile = new Profile { Name = "Home" } };
            var changes = Listen(profile);
            var work = new Profile { Name = "Work" };

            profile.DeviceProfile = work;

            Assert.Equal("Work", profile.ProfileNameLocal);
            var change = Assert.Single(changes);
            Assert.Equal("DeviceProfile", change.PropertyName);
            Assert.Same(work, change.NewValue);

            // changes[1] records the null assignment; the second assignment must bring "Work" back
            // to ProfileNameLocal.
            profile.DeviceProfile = null;
            profile.DeviceProfile = work;

            Assert.Null(changes[1].NewValue);
            Assert.Equal("Work", profile.ProfileNameLocal);
        }
    }
}
