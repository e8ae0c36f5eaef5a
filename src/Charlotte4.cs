/*
 * Holds view-model state for a device and its profiles. Each profile bundles a button group list,
 * a device Profile and gaming mode, function key, lighting and brightness models. Charlotte4 owns
 * the profile list, the selected profile, the device name and flags for the button list and button
 * action views. Each notifying setter acts only when the new value differs, and then passes the
 * property name, old value and new value to OnPropertyChanged. Constructing Charlotte4 reads the
 * current device from application settings and also builds one Charlotte4Profile, which loads its
 * button groups from a JSON file named after that device's layout.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using Newtonsoft.Json;
using Ixtelin.Synapse3.Common;
using Ixtelin.Synapse3.ButtonGroupModel;
using Contract.Common;
using Ixtelin.Synapse3.BrightnessModel;
using Ixtelin.Synapse3.CommonFunctionKeyModel;
using Ixtelin.Synapse3.GamingModeModel;
using Ixtelin.Synapse3.Model.LightingModel;


namespace Ixtelin.Synapse3.Model
{
    public class Charlotte4 : ObservableObjectModel
    {

        /// <summary>
        /// Starts empty, and the constructor adds nothing to it, so the initial SelectedProfile is
        /// not a member of this list.
        /// </summary>
        private ObservableCollection<Charlotte4Profile> objProfileList;
        private Charlotte4Profile selectedProfile;

        private String deviceName;
        private bool isButtonListVisible;
        private bool isButtonActionVisible;
        private String buttonActionName;
        private bool isFromMacro;

        public bool IsCallFromRemoveProfile { get; set; }
        /// <summary>
        /// A plain auto-property that raises no change notification. It starts true, while
        /// IsCallFromRemoveProfile starts false.
        /// </summary>
        public bool IsCallFromUI { get; set; } = true;

        public Charlotte4() : base()
        {
            objProfileList = new ObservableCollection<Charlotte4Profile>();
            // Building this default profile runs the Charlotte4Profile constructor, so it already
            // tries to read the button assignment file.
            selectedProfile = new Charlotte4Profile();

            // Read once, outside any try, so a null CurrentDevice makes this constructor throw.
            // Later device changes reach this model only if DeviceName is set.
            this.deviceName = ApplicationSetting.GetApplicationSettingInstance().CurrentDevice.Name;
            this.isButtonListVisible = false;
            this.isButtonActionVisible = false;
        }

        #region properties            

        public String ButtonActionName
        {
            get { return this.buttonActionName; }
            // Same pattern as every notifying setter here: the old value is kept in temp so
            // OnPropertyChanged gets both values. String != compares contents, so setting an equal
            // string raises nothing.
            set
            {
                if (this.buttonActionName != value)
                {
                    String temp = this.buttonActionName;
                    this.buttonActionName = value;
                    OnPropertyChanged("ButtonActionName", temp, value);
                }
            }
        }
        public Boolean IsButtonListVisible
        {
            get { return this.isButtonListVisible; }
            set
            {
                if (this.isButtonListVisible != value)
                {
                    Boolean temp = this.isButtonListVisible;
                    this.isButtonListVisible = value;
                    OnPropertyChanged("IsButtonListVisible", temp, value);
                }
            }
        }

        public Boolean IsButtonActionVisible
        {
            get { return this.isButtonActionVisible; }
            set
            {
                if (this.isButtonActionVisible != value)
                {
                    Boolean temp = this.isButtonActionVisible;
                    this.isButtonActionVisible = value;
                    OnPropertyChanged("IsButtonActionVisible", temp, value);
                }
            }
        }

        public String DeviceName
        {
            get { return this.deviceName; }
            set
            {
                if (this.deviceName != value)
                {
                    String temp = this.deviceName;
                    this.deviceName = value;
                    OnPropertyChanged("DeviceName", temp, value);
                }
            }
        }

        /// <summary>
        /// Settable despite its name. On ObservableCollection, != compares references, so assigning
        /// a different collection with the same items still notifies. Adding to or removing from
        /// the current collection goes through no setter.
        /// </summary>
        public ObservableCollection<Charlotte4Profile> GetProfileList
        {
            set
            {
                if (this.objProfileList != value)
                {
                    ObservableCollection<Charlotte4Profile> temp = this.objProfileList;
                    this.objProfileList = value;
                    OnPropertyChanged("GetProfileList", temp, value);
                }
            }
            get
            {
                return this.objProfileList;
            }
        }
        /// <summary>
        /// Setting this neither adds the profile to GetProfileList nor checks that it belongs
        /// there.
        /// </summary>
        public Charlotte4Profile SelectedProfile
        {
            set
            {
                if (this.selectedProfile != value)
                {
                    Charlotte4Profile temp = this.selectedProfile;
                    this.selectedProfile = value;
                    OnPropertyChanged("SelectedProfile", temp, value);
                }
            }
            get
            {
                return this.selectedProfile;
            }
        }
        public Boolean IsFromMacro
        {
            get { return this.isFromMacro; }
            set
            {
                if (this.isFromMacro != value)
                {
                    Boolean temp = this.isFromMacro;
                    this.isFromMacro = value;
                    OnPropertyChanged("IsFromMacro", temp, value);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// One profile's settings. Each instance creates its own sub-models, so two profiles never
    /// share a model object unless one is assigned through a setter.
    /// </summary>
    public class Charlotte4Profile : ObservableObjectModel
    {
        ButtonGroup objButtonGroup;
        private ObservableCollection<ButtonGroup> objButtonGroupList;
        private Profile objProfile;
        private String profileNameLocal;
        private Boolean isDualMode;
        private Boolean isTopViewActive;
        private Ixtelin.Synapse3.GamingModeModel.GamingModeModel objGamingModeModel;
        private Ixtelin.Synapse3.BrightnessModel.BrightnessModel brightnessModel;
        private Ixtelin.Synapse3.Model.LightingModel.LightingModel objLightingModel;
        private Ixtelin.Synapse3.CommonFunctionKeyModel.FunctionKeyModel objFunctionKeyModel;

        public Charlotte4Profile() : base()
        {
            objButtonGroup = new ButtonGroup();
            objButtonGroupList = new ObservableCollection<ButtonGroup>();
            objGamingModeModel = new Ixtelin.Synapse3.GamingModeModel.GamingModeModel();
            objFunctionKeyModel = new Ixtelin.Synapse3.CommonFunctionKeyModel.FunctionKeyModel();

            // Dual mode starts off and the top view starts active for every new profile.
            this.isDualMode = false;
            // profileNameLocal is not set from this new Profile, so ProfileNameLocal starts null
            // until DeviceProfile or ProfileNameLocal is assigned.
            this.objProfile = new Profile();
            this.isTopViewActive = true;
            this.objLightingModel = new Ixtelin.Synapse3.Model.LightingModel.LightingModel();
            this.brightnessModel = new Ixtelin.Synapse3.BrightnessModel.BrightnessModel();

            try
            {
                // The path is the running assembly's folder plus a layout-specific name. For
                // example, if Layout.ToString() gives "X", the file read is
                // ButtonAssignmentList_Charlotte4_X.txt in that folder.
                using (StreamReader r = new StreamReader(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "/ButtonAssignmentList_Charlotte4_"+ApplicationSetting._instance.CurrentDevice.Layout.ToString() + ".txt"))
                {
                    // Json.NET output replaces the empty collection created above. If anything in
                    // the try throws (a missing or unreadable file, invalid JSON, or a null
                    // CurrentDevice), the catch below swallows it, so construction still succeeds
                    // with that empty collection.
                    objButtonGroupList = JsonConvert.DeserializeObject<ObservableCollection<ButtonGroup>>(r.ReadToEnd());
                }
             }
             catch (Exception)
             {
             }
        }

        #region properties            

        public String ProfileNameLocal
        {
            get { return this.profileNameLocal; }
            set
            {
                if (this.profileNameLocal != value)
                {
                    String temp = this.profileNameLocal;
                    this.profileNameLocal = value;
                    OnPropertyChanged("ProfileNameLocal", temp, value);
                }
            }
        }
        /// <summary>
        /// Assigning here replaces the list loaded from the file as a whole. The comparison is by
        /// reference, as with GetProfileList.
        /// </summary>
        public ObservableCollection<ButtonGroup> GetSetButtonGroup
        {
            set
            {
                if (this.objButtonGroupList != value)
                {
                    ObservableCollection<ButtonGroup> temp = this.objButtonGroupList;
                    this.objButtonGroupList = value;
                    OnPropertyChanged("GetSetButtonGroup", temp, value);
                }
            }
            get
            {
                return this.objButtonGroupList;
            }
        }
        public Boolean IsDualMode
        {
            get { return this.isDualMode; }
            set
            {
                if (this.isDualMode != value)
                {
                    Boolean temp = this.isDualMode;
                    this.isDualMode = value;
                    OnPropertyChanged("IsDualMode", temp, value);
                }
            }
        }
        /// <summary>
        /// The name is copied from the Profile only when a different Profile is assigned. Renaming
        /// the current Profile afterwards does not update ProfileNameLocal.
        /// </summary>
        public Profile DeviceProfile
        {
            get
            {
                return this.objProfile;
            }

            set
            {
                if (this.objProfile != value)
                {
                    Profile temp = this.objProfile;
                    // The local name is taken from the new profile (none for a null one). It is
                    // written to the field directly, so no ProfileNameLocal change is reported.
                    this.profileNameLocal = value?.Name;
                    this.objProfile = value;
                    OnPropertyChanged("DeviceProfile", temp, value);
                }
            }
        }
        public Boolean IsTopViewActive
        {
            get { return this.isTopViewActive; }
            set
            {
                if (this.isTopViewActive != value)
                {
                    Boolean temp = this.isTopViewActive;
                    this.isTopViewActive = value;
                    OnPropertyChanged("IsTopViewActive", temp, value);
                }
            }
        }

        /// <summary>
        /// Settable despite its Get prefix. Whether two models count as equal for the != test
        /// depends on the GamingModeModel type.
        /// </summary>
        public Ixtelin.Synapse3.GamingModeModel.GamingModeModel GetGamingMode
        {
            set
            {
                if (this.objGamingModeModel != value)
                {
                    Ixtelin.Synapse3.GamingModeModel.GamingModeModel temp = this.objGamingModeModel;
                    this.objGamingModeModel = value;
                    OnPropertyChanged("GetGamingMode", temp, value);
                }
            }
            get
            {
                return this.objGamingModeModel;
            }
        }

        /// <summary>
        /// Follows the same replace-and-notify pattern as GetGamingMode. Changes made inside the
        /// current FunctionKeyModel are not reported by this setter.
        /// </summary>
        public Ixtelin.Synapse3.CommonFunctionKeyModel.FunctionKeyModel GetFunctionKeyMode
        {
            set
            {
                if (this.objFunctionKeyModel != value)
                {
                    Ixtelin.Synapse3.CommonFunctionKeyModel.FunctionKeyModel temp = this.objFunctionKeyModel;
                    this.objFunctionKeyModel = value;
                    OnPropertyChanged("GetFunctionKeyMode", temp, value);
                }
            }
            get
            {
                return this.objFunctionKeyModel;
            }
        }
        /// <summary>
        /// Replacing the lighting model notifies under the name "GetLighting". Edits inside the
        /// existing model go through no setter here.
        /// </summary>
        public Ixtelin.Synapse3.Model.LightingModel.LightingModel GetLighting
        {
            set
            {
                if (this.objLightingModel != value)
                {
                    Ixtelin.Synapse3.Model.LightingModel.LightingModel temp = this.objLightingModel;
                    this.objLightingModel = value;
                    OnPropertyChanged("GetLighting", temp, value);
                }
            }
            get
            {
                return this.objLightingModel;
            }
        }

        /// <summary>
        /// Follows the same pattern for brightness. The notification name "GetBrightness" must
        /// match the property name used by anything listening for it.
        /// </summary>
        public Ixtelin.Synapse3.BrightnessModel.BrightnessModel GetBrightness
        {
            set
            {
                if (this.brightnessModel != value)
                {
                    Ixtelin.Synapse3.BrightnessModel.BrightnessModel temp = this.brightnessModel;
                    this.brightnessModel = value;
                    OnPropertyChanged("GetBrightness", temp, value);
                }
            }
            get
            {
                return this.brightnessModel;
            }
        }
        #endregion

    }
}
