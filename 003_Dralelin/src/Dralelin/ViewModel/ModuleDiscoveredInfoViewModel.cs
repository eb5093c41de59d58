/*
 * Wraps discovered network modules in bindable view models and keeps a filtered, grouped list of
 * them for a Xamarin.Forms screen. ModuleDiscoveredInfoViewModel exposes the entity's fields,
 * raises change notifications when they are set, and derives display values such as bold text, the
 * icon, and the split IP address from the product code and the address string.
 * ModuleDiscoveredInfoViewModelList receives entity updates through OnEntityUpdated. It runs them
 * through the filter chosen by its constructor, keeps one entry per serial number, and then
 * rebuilds the list so that each master is followed by its own modules. Text filtering for the
 * view and for searches works on upper-cased copies of the fields.
 */
using System;
using Dralelin.Core;
using Dralelin.Core.BusinessModel;
using Dralelin.ModuleDiscoveryBusinessModel;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Linq;
using Dralelin.DataLayer;
using System.Collections;
using System.ComponentModel;

namespace Dralelin.ViewModel
{
    /// <summary>
    /// View model over one ModuleDiscoveredInfo. Each setter writes straight into BaseEntity and
    /// then raises a change notification for the property and for any derived property that reads
    /// the same field.
    /// </summary>
    public class ModuleDiscoveredInfoViewModel : BaseEntityViewModel<ModuleDiscoveredInfo>
    {
        [DataGridColumn(ColumnNameResource = "SerialNumber", ColumnIndex = 0, FontWeightBindingName = "CellFontWeight")]
        public string HWSerialNumber
        {
            // Formatted text of the numeric serial number. It has no setter, so it is refreshed
            // only by the notifications raised in HWSerialNumberAsNumber's setter and in Refresh.
            get { return SerialNumber.ToString(this.BaseEntity.HWSerialNumber); }
        }
        /// <summary>
        /// Numeric form of the serial number. OnEntityUpdated and the custom sorter use it to
        /// compare entries.
        /// </summary>
        public uint HWSerialNumberAsNumber
        {
            get { return this.BaseEntity.HWSerialNumber; }
            set
            {
                this.BaseEntity.HWSerialNumber = value;
                RaisePropertyChanged(Member.Of(() => this.HWSerialNumberAsNumber));
                // The text property has no setter of its own, so it is notified here to keep both
                // bound columns in step.
                RaisePropertyChanged(Member.Of(() => this.HWSerialNumber));
            }
        }
        /// <summary>
        /// A new SerialNumber object is built on every read, so two reads return different
        /// instances. The setter relies on SerialNumber converting to the entity field's type, and
        /// it raises only the SerialNumber notification.
        /// </summary>
        public virtual SerialNumber SerialNumber
        {
            get { return new SerialNumber(this.BaseEntity.HWSerialNumber); }
            set
            {
                this.BaseEntity.HWSerialNumber = value;
                RaisePropertyChanged("SerialNumber");
            }
        }

        [DataGridColumn(ColumnNameResource = "DisplayName", ColumnIndex = 1, FontWeightBindingName = "CellFontWeight")]
        [MaxLength(32)]
        public string DisplayName
        {
            get { return this.BaseEntity.DisplayName; }
            set
            {
                this.BaseEntity.DisplayName = value;
                RaisePropertyChanged(Member.Of(() => this.DisplayName));
            }
        }

        [DataGridColumn(ColumnNameResource = "ProductCode", ColumnIndex = 2, FontWeightBindingName = "CellFontWeight")]
        [MaxLength(32)]
        public string ProductCode
        {
            get { return this.BaseEntity.ProductCode; }
            set
            {
                this.BaseEntity.ProductCode = value;
                RaisePropertyChanged(Member.Of(() => this.ProductCode));
                // DisplayImage depends on whether ProductCode ends in "M", so it has to be
                // re-evaluated whenever the code changes.
                RaisePropertyChanged(Member.Of(() => this.DisplayImage));
            }
        }


        #region CellFontWeight - Handles the cell font weight (Normal or Bold depending on the product type)

        /// <summary>
        /// Fallback weight, used only for products whose code does not end in "M".
        /// </summary>
        private string mCellFontWeight = "Normal";
        public string CellFontWeight
        {
            get
            {
                // A product code ending in "M" forces "Bold" and ignores the stored value. For
                // example, "A22M" returns "Bold" even after the setter stores "Normal", while
                // "A22" returns whatever was last set.
                if (!string.IsNullOrEmpty(this.BaseEntity.ProductCode) && this.BaseEntity.ProductCode.EndsWith("M"))
                { return "Bold"; }
                return mCellFontWeight;
            }
            set
            {
                mCellFontWeight = value;
                RaisePropertyChanged("CellFontWeight");
            }
        }

        #endregion Cell Font Weight

        #region IP Address

        [DataGridColumn(ColumnNameResource = "IPAddress", ColumnIndex = 3, FontWeightBindingName = "CellFontWeight")]
        [IPAddressFormat]
        public string IPAddress
        {
            get { return this.BaseEntity.IPAddress; }
            set
            {
                this.BaseEntity.IPAddress = value;
                RaisePropertyChanged(Member.Of(() => this.IPAddress));
                // The two address parts are computed from the same field, so they are notified
                // along with the full address.
                RaisePropertyChanged(Member.Of(() => this.IPAddressFirstPart));
                RaisePropertyChanged(Member.Of(() => this.IPAddressLastPart));

            }
        }

        public string IPAddressFirstPart
        {
            get
            {
                string lIpAddress = this.BaseEntity.IPAddress;
                if (!string.IsNullOrEmpty(lIpAddress))
                {
                    string[] lParts = lIpAddress.Split('.');

                    // Only an address that splits into exactly four parts is divided. Something
                    // like "10.0.1" falls through and is returned whole.
                    if (lParts.Length == 4)
                    {
                        return string.Format("{0}.{1}.{2}.", new object[] { lParts[0], lParts[1], lParts[2] });
                    }
                }
                return lIpAddress;
            }

        }

        public string IPAddressLastPart
        {
            get
            {
                string lIpAddress = this.BaseEntity.IPAddress;
                if (!string.IsNullOrEmpty(lIpAddress))
                {
                    string[] lParts = lIpAddress.Split('.');

                    if (lParts.Length == 4)
                    {
                        return string.Format("{0}", new object[] { lParts[3] });
                    }
                }
                return lIpAddress;
            }
        }



        [IPAddressFormat]
        public string Gateway
        {
            get { return this.BaseEntity.Gateway; }
            set
            {
                this.BaseEntity.Gateway = value;
                RaisePropertyChanged(Member.Of(() => this.Gateway));
            }
        }

        [IPAddressFormat]
        public string SubnetMask
        {
            get { return this.BaseEntity.SubnetMask; }
            set
            {
                this.BaseEntity.SubnetMask = value;
                RaisePropertyChanged(Member.Of(() => this.SubnetMask));
            }
        }

        [IPAddressFormat]
        public string DNSIPAddress
        {
            get { return this.BaseEntity.DNSIPAddress; }
            set
            {
                this.BaseEntity.DNSIPAddress = value;
                RaisePropertyChanged(Member.Of(() => this.DNSIPAddress));
            }
        }

        #endregion

        #region SoftwarePort


        /// <summary>
        /// Allowed range is 1 to 65530 (ushort.MaxValue 65535 minus 5). The same limits apply to
        /// WebPort and HTTPSWebPort.
        /// </summary>
        [DataGridColumn(ColumnNameResource = "Port", ColumnIndex = 4, FontWeightBindingName = "CellFontWeight")]
        [NumericalLimits(MinValue = 1, MaxValue = ushort.MaxValue - 5)]
        public ushort SoftwarePort
        {
            get { return this.BaseEntity.SoftwarePort; }
            set
            {
                this.BaseEntity.SoftwarePort = value;
                RaisePropertyChanged(Member.Of(() => this.SoftwarePort));
            }
        }

        /// <summary>
        /// Read-only decimal text of the port, for example 8080 becomes "8080". It raises no
        /// notification of its own.
        /// </summary>
        public string SoftwarePortText
        {
            get { return Convert.ToString(this.BaseEntity.SoftwarePort); }
        }


        #endregion

        #region WebPort

        [NumericalLimits(MinValue = 1, MaxValue = ushort.MaxValue - 5)]
        public ushort WebPort
        {
            get { return this.BaseEntity.WebPort; }
            set
            {
                this.BaseEntity.WebPort = value;
                RaisePropertyChanged(Member.Of(() => this.WebPort));
            }
        }

        public string WebPortText
        {
            get { return Convert.ToString(this.BaseEntity.WebPort); }
        }

        #endregion

        #region HTTPSWebPort

        [NumericalLimits(MinValue = 1, MaxValue = ushort.MaxValue - 5)]
        public ushort HTTPSWebPort
        {
            get { return this.BaseEntity.HTTPSWebPort; }
            set
            {
                this.BaseEntity.HTTPSWebPort = value;
                RaisePropertyChanged(Member.Of(() => this.HTTPSWebPort));
            }
        }

        public string HTTPSWebPortText
        {
            get { return Convert.ToString(this.BaseEntity.HTTPSWebPort); }
        }

        /// <summary>
        /// False for the nine product ids listed below and true for every other id, including ids
        /// that match no listed product.
        /// </summary>
        public bool HTTPSWebPortVisibility
        {
            get
            {
                if (this.BaseEntity.ProductId == (ushort)(KnownProduct.EasyIP10) ||
                    this.BaseEntity.ProductId == (ushort)(KnownProduct.EasyIP50) ||
                    this.BaseEntity.ProductId == (ushort)(KnownProduct.EasyIP50_2) ||
                    this.BaseEntity.ProductId == (ushort)(KnownProduct.KeyXword) ||
                    this.BaseEntity.ProductId == (ushort)(KnownProduct.KeyXword2) ||
                    this.BaseEntity.ProductId == (ushort)(KnownProduct.KeyXword3) ||
                    this.BaseEntity.ProductId == (ushort)(KnownProduct.KeyXword4) ||
                    this.BaseEntity.ProductId == (ushort)(KnownProduct.Digi) ||
                    this.BaseEntity.ProductId == (ushort)(KnownProduct.A22K))
                {
                    return false;
                }

                return true;
            }
        }

        #endregion

        [DataGridColumn(ColumnNameResource = "MACAddress", ColumnIndex = 5, FontWeightBindingName = "CellFontWeight")]
        public string MACAddress
        {
            get { return this.BaseEntity.MACAddress; }
        }

        [DataGridColumn(ColumnNameResource = "UsesDHCP", ColumnIndex = 6, FontWeightBindingName = "CellFontWeight")]
        public bool UsesDHCP
        {
            get { return this.BaseEntity.UseDHCP; }
            set
            {
                this.BaseEntity.UseDHCP = value;
                RaisePropertyChanged(Member.Of(() => this.UsesDHCP));
            }
        }

        /// <summary>
        /// Marked read-only for the grid column, but the setter still writes the entity and
        /// notifies.
        /// </summary>
        [DataGridColumn(ColumnNameResource = "FirmwareVersion", ColumnIndex = 7, IsReadOnly = true, FontWeightBindingName = "CellFontWeight")]
        public string FirmwareVersion
        {
            get { return this.BaseEntity.FirmwareVersion; }
            set
            {
                this.BaseEntity.FirmwareVersion = value;
                RaisePropertyChanged(Member.Of(() => this.FirmwareVersion));
            }
        }

        [DataGridColumn(ColumnNameResource = "FirmwareBuild", ColumnIndex = 8, IsReadOnly = true, FontWeightBindingName = "CellFontWeight")]
        public string FirmwareBuild
        {
            get { return this.BaseEntity.FirmwareBuild; }
            set
            {
                this.BaseEntity.FirmwareBuild = value;
                RaisePropertyChanged(Member.Of(() => this.FirmwareBuild));
            }
        }

        public string HardwareVersion
        {
            get { return this.BaseEntity.HardwareVersion; }
            set
            {
                this.BaseEntity.HardwareVersion = value;
                RaisePropertyChanged(Member.Of(() => this.HardwareVersion));
            }
        }

        [DataGridColumn(ColumnNameResource = "Master", ColumnIndex = 9, FontWeightBindingName = "CellFontWeight")]
        public string GlobalHWSerialNumber
        {
            // Formats the master's serial number the same way HWSerialNumber formats the module's
            // own. Reorganize matches this text against a master's HWSerialNumber to group modules
            // under their master.
            get { return SerialNumber.ToString(BaseEntity.GlobalHWSerialNumber); }
        }
        public uint GlobalHWSerialNumberAsNumber
        {
            get { return this.BaseEntity.GlobalHWSerialNumber; }
            set
            {
                this.BaseEntity.GlobalHWSerialNumber = value;
                RaisePropertyChanged(Member.Of(() => this.GlobalHWSerialNumberAsNumber));
                RaisePropertyChanged(Member.Of(() => this.GlobalHWSerialNumber));
            }
        }
        /// <summary>
        /// Like SerialNumber, a fresh object is built on every read, and the setter notifies only
        /// GlobalSerialNumber.
        /// </summary>
        public virtual SerialNumber GlobalSerialNumber
        {
            get { return new SerialNumber(this.BaseEntity.GlobalHWSerialNumber); }
            set
            {
                this.BaseEntity.GlobalHWSerialNumber = value;
                RaisePropertyChanged("GlobalSerialNumber");
            }
        }


        public string ProductName
        {
            get { return this.BaseEntity.ProductName; }
            set
            {
                this.BaseEntity.ProductName = value;
                RaisePropertyChanged(Member.Of(() => this.ProductName));
            }
        }

        #region DisplayImage - Handles the display image (Master module or normal module)

        public string DisplayImage
        {
            get
            {
                // The master icon is chosen whenever IsMasterModule is true. Both platform
                // branches return the same file name.
                if (this.IsMasterModule)
                {
                    if (Device.RuntimePlatform == Device.Android)
                    {
                        return "ic_dralelin_master_icon.png";
                    }
                    else
                    {
                        return "ic_dralelin_master_icon.png";
                    }
                }
                else
                {
                    if (Device.RuntimePlatform == Device.Android)
                    {
                        return "ic_dralelin_icon.png";
                    }
                    else
                    {
                        return "ic_dralelin_icon.png";
                    }
                }
            }
        }

        #endregion Display Image

        public ModuleDiscoveredInfoViewModel(ModuleDiscoveredInfo aEntity)
            : base(aEntity)
        {
        }

        public ModuleDiscoveredInfoViewModel()
            : base()
        {

        }

        /// <summary>
        /// True only when ProductCode is non-empty and ends in "M". For example, "A22KM" is a
        /// master, "A22K" is not, and null or "" is not.
        /// </summary>
        public bool IsMasterModule
        {
            get
            {
                if (!string.IsNullOrEmpty(this.BaseEntity.ProductCode) && this.BaseEntity.ProductCode.EndsWith("M"))
                { return true; }
                return false;
            }
        }

        /// <summary>
        /// Re-notifies the derived display properties after the entity has changed without going
        /// through the setters.
        /// </summary>
        public void Refresh()
        {

            RaisePropertyChanged(Member.Of(() => this.DisplayImage));
            RaisePropertyChanged(Member.Of(() => this.HWSerialNumber));
            RaisePropertyChanged(Member.Of(() => this.IPAddress));
            RaisePropertyChanged(Member.Of(() => this.IPAddressFirstPart));
            RaisePropertyChanged(Member.Of(() => this.IPAddressLastPart));

            RaisePropertyChanged(Member.Of(() => this.DisplayImage));

        }
    }

    /// <summary>
    /// Collection of discovered-module view models. Its constructor fixes which discovery updates
    /// are accepted, and OnEntityUpdated keeps masters grouped with their modules.
    /// </summary>
    public class ModuleDiscoveredInfoViewModelList : BaseEntityViewModelList<ModuleDiscoveredInfoViewModel, ModuleDiscoveredInfo>
    {
        /// <summary>
        /// When false, modules whose serial number already belongs to a configured module are
        /// skipped.
        /// </summary>
        private bool m_showExistingModules;
        /// <summary>
        /// When true, entities whose product code ends in "M" are skipped.
        /// </summary>
        private bool m_DoNotShowMaster = false;
        private Module mFilterByModule;
        private SerialNumber mFilterBySerialNumber;
        /// <summary>
        /// Each constructor overwrites this initial value with null or its argument. Null means no
        /// product-code filter, and "" means the filter accepts any code.
        /// </summary>
        private string mProductCode = string.Empty;
        private bool mShowSimilarProduct;

        /// <summary>
        /// A new empty list on every read, so no sort properties are supplied to the base class.
        /// </summary>
        protected override List<string> SortProperties
        {
            get
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// When true, OnEntityUpdated adds items without regrouping them under their masters.
        /// </summary>
        public bool SortingByColumn { get; set; }

        /// <summary>
        /// Each constructor sets at most one filter; the others stay null or false. OnEntityUpdated
        /// then applies them in this order: module, serial number, then product code.
        /// </summary>
        public ModuleDiscoveredInfoViewModelList(bool aShowExistingModules, Module aModuleFilter)
            : base()
        {
            this.m_showExistingModules = aShowExistingModules;
            this.mFilterByModule = aModuleFilter;
            this.mFilterBySerialNumber = null;
            this.mProductCode = null;
            this.mShowSimilarProduct = false;
        }

        public ModuleDiscoveredInfoViewModelList(bool aShowExistingModules, SerialNumber aSerialNumberFilter)
            : base()
        {
            this.m_showExistingModules = aShowExistingModules;
            this.mFilterBySerialNumber = aSerialNumberFilter;
            this.mFilterByModule = null;
            this.mProductCode = null;
            this.mShowSimilarProduct = false;
        }

        public ModuleDiscoveredInfoViewModelList(bool aShowExistingModules, string aProductCode)
            : base()
        {
            this.m_showExistingModules = aShowExistingModules;
            this.mFilterBySerialNumber = null;
            this.mFilterByModule = null;
            this.mProductCode = aProductCode;
            this.mShowSimilarProduct = false;
        }

        public ModuleDiscoveredInfoViewModelList(bool aShowExistingModules, string aProductCode, bool aShowSimilarProduct)
            : base()
        {
            this.m_showExistingModules = aShowExistingModules;
            this.mFilterBySerialNumber = null;
            this.mFilterByModule = null;
            this.mProductCode = aProductCode;
            this.mShowSimilarProduct = aShowSimilarProduct;
        }

        public ModuleDiscoveredInfoViewModelList(bool aShowExistingModules)
            : base()
        {
            this.m_showExistingModules = aShowExistingModules;
            this.mFilterBySerialNumber = null;
            this.mFilterByModule = null;
            this.mProductCode = null;
            this.mShowSimilarProduct = false;
        }

        /// <summary>
        /// Unlike the other constructors, this is the only one that sets m_DoNotShowMaster.
        /// </summary>
        public ModuleDiscoveredInfoViewModelList(bool aShowExistingModules, bool aDoNotShowMaster)
            : base()
        {
            this.m_showExistingModules = aShowExistingModules;
            this.m_DoNotShowMaster = aDoNotShowMaster;
            this.mFilterBySerialNumber = null;
            this.mFilterByModule = null;
            this.mProductCode = null;
            this.mShowSimilarProduct = false;
        }


        public bool ShowExistingModules
        {
            get { return this.m_showExistingModules; }
        }

        /// <summary>
        /// The body is empty, so calling it has no effect on the order.
        /// </summary>
        public void SetViewSort(string aPropertyName, ListSortDirection aListSortDirection)
        {
        }

        /// <summary>
        /// Returns false for every input.
        /// </summary>
        private bool IsA22ToA22K(ModuleDiscoveredInfo aModuleDiscoveredInfo)
        {
            return false;
        }

        /// <summary>
        /// Each update passes through these steps in order: master exclusion, the configured-module
        /// check, one identity or product filter, de-duplication by serial number, the facade's
        /// insert check, and regrouping. Any failed check returns early and leaves the list
        /// untouched.
        /// </summary>
        protected override void OnEntityUpdated(BaseEntity aEntity, AuthorInfo aAuthor, bool aUrgent)
        {
            // Strips one trailing "M" for the similar-product comparison at the end. For example,
            // "A22KM" becomes "A22K", and "B5" stays "B5".
            string lProductCode = this.mProductCode;
            if (!string.IsNullOrEmpty(lProductCode) && lProductCode.EndsWith("M"))
            {
                lProductCode = lProductCode.Remove(lProductCode.Length - 1, 1);
            }

            ModuleDiscoveredInfo lEntity = aEntity as ModuleDiscoveredInfo;

            // IsMasterModule returns a non-empty string only for codes ending in "M", so only
            // master entities are dropped here.
            if (m_DoNotShowMaster)
            {
                if (!string.IsNullOrEmpty(this.IsMasterModule(lEntity.ProductCode)))
                {
                    return;
                }
            }

            // Asks the database whether a configured module already has this serial number and
            // rejects the entity if it does.
            if (!m_showExistingModules)
            {
                // Check if there is a configured module with that serial number
                Module lBaseModule = DBEntityQueryProvider.GetModuleFromSerialNumber(lEntity.HWSerialNumber);
                if (lBaseModule != null)
                {
                    return;
                }
            }

            // Filter by module or serial number
            if (this.mFilterByModule != null)
            {
                // Module filter
                if (this.mFilterByModule.HWSerialNumber.HasValue)
                {
                    // A module filter without a serial value accepts every entity. The
                    // serial-number filter branch below accepts all entities when its number
                    // IsEmpty. The exact product-code branch accepts all when the code is "". The
                    // similar-product branch is reached only when mShowSimilarProduct is true and
                    // the code is non-empty.
                    if (lEntity.HWSerialNumber != this.mFilterByModule.HWSerialNumber.Value)
                    {
                        return;
                    }
                }
            }
            else if (this.mFilterBySerialNumber != null)
            {
                // Serial number filter
                if (!this.mFilterBySerialNumber.IsEmpty && lEntity.HWSerialNumber != this.mFilterBySerialNumber)
                { return; }
            }
            else if (this.mProductCode != null && !mShowSimilarProduct)
            {
                // ProductCode filter
                if (this.mProductCode != String.Empty && lEntity.ProductCode != this.mProductCode)
                { return; }
            }
            else if (this.mProductCode != null && mShowSimilarProduct && mProductCode != String.Empty)
            {
                //'A22 Family'
                if (this.mProductCode == "A22" ||
                    this.mProductCode == "A22M" ||
                    this.mProductCode == "AC22" ||
                    this.mProductCode == "AC22M" ||
                    this.mProductCode == "A22T" ||
                    this.mProductCode == "A22TM" ||
                    this.mProductCode == "A22-EC" ||
                    this.mProductCode == "A22-ECM")
                {
                    // A filter code in the A22 family accepts any of those eight codes plus "A22K"
                    // and "A22KM". For example, filter "A22T" lets an "A22KM" entity through.
                    if (lEntity.ProductCode != "A22" &&
                        lEntity.ProductCode != "A22M" &&
                        lEntity.ProductCode != "AC22" &&
                        lEntity.ProductCode != "AC22M" &&
                        lEntity.ProductCode != "A22T" &&
                        lEntity.ProductCode != "A22TM" &&
                        lEntity.ProductCode != "A22-EC" &&
                        lEntity.ProductCode != "A22-ECM"
                        && lEntity.ProductCode != "A22K" &&
                        lEntity.ProductCode != "A22KM")
                    { return; }
                }

                //'A22K Family'
                if (this.mProductCode == "A22K" ||
                 this.mProductCode == "A22KM" ||
                 this.mProductCode == "A22KT" ||
                 this.mProductCode == "A22KTM" ||
                 this.mProductCode == "A22K-EC" ||
                 this.mProductCode == "A22K-ECM")
                {
                    // An A22K-family filter first limits entities to its six codes. The check
                    // below then narrows them further.
                    if (lEntity.ProductCode != "A22K" &&
                        lEntity.ProductCode != "A22KM" &&
                        lEntity.ProductCode != "A22KT" &&
                        lEntity.ProductCode != "A22KTM" &&
                        lEntity.ProductCode != "A22K-EC" &&
                        lEntity.ProductCode != "A22K-ECM")
                    { return; }
                }

                // Any filter code outside the A22 family must equal the entity's code after the
                // trailing "M" is stripped. For example, filter "A22KM" accepts only "A22K", so
                // "A22KT" and "A22KM" itself are rejected. A22-family filters skip this step.
                if (this.mProductCode != "A22" &&
                    this.mProductCode != "A22M" &&
                    this.mProductCode != "AC22" &&
                    this.mProductCode != "AC22M" &&
                    this.mProductCode != "A22T" &&
                    this.mProductCode != "A22TM" &&
                    this.mProductCode != "A22-EC" &&
                    this.mProductCode != "A22-ECM" &&
                    lEntity.ProductCode != lProductCode)
                {
                    return;
                }
            }

            ModuleDiscoveredInfoViewModel lNewViewModel = new ModuleDiscoveredInfoViewModel(lEntity);

            // Entries are identified by numeric serial number, so a rediscovered module replaces
            // or is kept against its earlier entry.
            ModuleDiscoveredInfoViewModel lFoundViewModel = this.FirstOrDefault(v => (v.HWSerialNumberAsNumber == lNewViewModel.HWSerialNumberAsNumber));

            bool lAdd = true;
            // An existing entry with no DisplayName is always replaced. An existing named entry is
            // replaced only by a named one; an unnamed newcomer is dropped and the old entry
            // stays.
            if (lFoundViewModel != null)
            {
                //Remove this entry, unless it has no DisplayName
                if (string.IsNullOrEmpty(lFoundViewModel.DisplayName))
                {
                    this.Remove(lFoundViewModel);
                }
                else if (string.IsNullOrEmpty(lNewViewModel.DisplayName))
                {
                    lAdd = false;
                }
                else
                {
                    this.Remove(lFoundViewModel);
                }
            }

            // The facade makes the final decision. If it refuses, an entry removed just above
            // stays removed and nothing is added.
            if (lAdd && this.BusinessLayerVMList.CanInsertIntoCollection(aEntity))
            {
                this.Add(lNewViewModel);

                if (!SortingByColumn)
                {
                    // Reorganize returns false when the list holds no master or when it throws. It
                    // is tried a second time before the last ordering call.
                    if (!this.Reorganize())
                    {
                        if (!this.Reorganize())
                        {
                            this.OrderByDescending(x => x.HWSerialNumber);
                        }
                    }
                } 
            }
        }

        /// <summary>
        /// With no search text, only the base filter applies. With search text, an item passes if
        /// any of eight fields contains it.
        /// </summary>
        protected override bool ViewFilter(object aObject)
        {
            var lViewModel = aObject as ModuleDiscoveredInfoViewModel;

            if (!string.IsNullOrEmpty(this.FilterByTextToFind))
            {
                // Because && binds tighter than ||, base.ViewFilter is combined only with the
                // serial-number test, and a match in any later field returns true by itself.
                // Fields are upper-cased, while FilterByTextToFind is used as it is.
                if (base.ViewFilter(aObject) &&
                    !string.IsNullOrEmpty(lViewModel.HWSerialNumber) && lViewModel.HWSerialNumber.ToUpper().Contains(this.FilterByTextToFind) ||
                    !string.IsNullOrEmpty(lViewModel.DisplayName) && lViewModel.DisplayName.ToUpper().Contains(this.FilterByTextToFind) ||
                    !string.IsNullOrEmpty(lViewModel.ProductCode) && lViewModel.ProductCode.ToUpper().Contains(this.FilterByTextToFind) ||
                    !string.IsNullOrEmpty(lViewModel.IPAddress) && lViewModel.IPAddress.ToUpper().Contains(this.FilterByTextToFind) ||
                    !string.IsNullOrEmpty(lViewModel.MACAddress) && lViewModel.MACAddress.ToUpper().Contains(this.FilterByTextToFind) ||
                    !string.IsNullOrEmpty(lViewModel.FirmwareVersion) && lViewModel.FirmwareVersion.ToUpper().Contains(this.FilterByTextToFind) ||
                    !string.IsNullOrEmpty(lViewModel.FirmwareBuild) && lViewModel.FirmwareBuild.ToUpper().Contains(this.FilterByTextToFind) ||
                    !string.IsNullOrEmpty(lViewModel.GlobalHWSerialNumber) && lViewModel.GlobalHWSerialNumber.ToUpper().Contains(this.FilterByTextToFind))
                {
                    return true;
                }

                return false;
            }

            return base.ViewFilter(aObject);
        }

        /// <summary>
        /// All lists share the single ModuleDiscoveryFacade instance as their business layer, which
        /// is also asked before each insert.
        /// </summary>
        protected override IBusinessLayerViewModelList<ModuleDiscoveredInfo> BusinessLayerVMList
        {
            get { return ModuleDiscoveryFacade.Instance; }
        }

        /// <summary>
        /// Returns the code itself when it ends in "M" and "" otherwise. Reorganize compares a code
        /// to this result: "A22M" equals itself and counts as a master. A "" code also counts,
        /// because "" equals "". A null code does not, because null does not equal "".
        /// </summary>
        private string IsMasterModule(string aProductCode)
        {
            if (!string.IsNullOrEmpty(aProductCode) && aProductCode.EndsWith("M"))
            { return aProductCode; }
            return string.Empty;
        }




        /// <summary>
        /// Orders view models by ascending numeric serial number. Equal numbers give 0 through the
        /// final subtraction.
        /// </summary>
        private class CustomSorterBySeerialNumberAsc : IComparer
        {
            public int Compare(object x, object y)
            {
                ModuleDiscoveredInfoViewModel lhs = x as ModuleDiscoveredInfoViewModel;
                ModuleDiscoveredInfoViewModel rhs = y as ModuleDiscoveredInfoViewModel;

                if (rhs.HWSerialNumberAsNumber < lhs.HWSerialNumberAsNumber)
                { return 1; }
                if (rhs.HWSerialNumberAsNumber > lhs.HWSerialNumberAsNumber)
                { return -1; }
                else
                { return (int)(rhs.HWSerialNumberAsNumber - lhs.HWSerialNumberAsNumber); }
            }
        }


        /// <summary>
        /// Rebuilds the list as each master (ordered by serial text), then that master's non-master
        /// modules whose GlobalHWSerialNumber text equals the master's serial text. Every item not
        /// yet placed follows in its current order. Items are replaced by new view models over
        /// cloned entities, so references to the old view models no longer point into the list. Any
        /// exception is swallowed and reported as false.
        /// </summary>
        private bool Reorganize()
        {
            bool lResult = false;
            try
            {
                List<ModuleDiscoveredInfo> lModules = new List<ModuleDiscoveredInfo>();

                // Get Masters
                var lMasters = this.Where(e => e.ProductCode == IsMasterModule(e.ProductCode)).OrderBy(e => e.HWSerialNumber).ToList();

                // With no master present, nothing is rebuilt and false is returned.
                if (lMasters != null && lMasters.Count > 0)
                {
                    foreach (var lMaster in lMasters)
                    {
                        lModules.Add(lMaster.BaseEntity.Clone<ModuleDiscoveredInfo>());

                        // Get modules  
                        var lModuleChildrenFound = this.Where(e => e.ProductCode != IsMasterModule(e.ProductCode) && e.GlobalHWSerialNumber == lMaster.HWSerialNumber).OrderBy(e => e.HWSerialNumber).ToList();
                        if (lModuleChildrenFound != null)
                        {
                            foreach (var lModuleFound in lModuleChildrenFound)
                            {
                                lModules.Add(lModuleFound.BaseEntity.Clone<ModuleDiscoveredInfo>());
                            }
                        }
                    }

                    // Add remaining module without master
                    foreach (var lModuleInput in this)
                    {
                        // A module already placed, as a master or under one, is skipped by serial
                        // number, so each serial appears once.
                        var lModuleFound = lModules.FirstOrDefault(e => e.HWSerialNumber == lModuleInput.BaseEntity.HWSerialNumber);
                        if (lModuleFound == null)
                        {
                            lModules.Add(lModuleInput.BaseEntity.Clone<ModuleDiscoveredInfo>());
                        }
                    }

                    // Clear list
                    this.ClearItems();

                    // Update
                    foreach (var module in lModules)
                    {
                        // Clones are used so the new view models do not share entity objects with
                        // the discarded ones.
                        this.Add(new ModuleDiscoveredInfoViewModel(module));
                    }

                    lResult = true;
                }
            }
            catch { }

            return lResult;
        }

        /// <summary>
        /// Returns a new list, so callers can change it without affecting this collection. A null
        /// or empty query returns every item.
        /// </summary>
        public List<ModuleDiscoveredInfoViewModel> GetSearchResults(string aQueryString)
        {
            List<ModuleDiscoveredInfoViewModel> lResult = new List<ModuleDiscoveredInfoViewModel>(this.Items);

            if (!string.IsNullOrEmpty(aQueryString))
            {
                // The query and the three searched fields (serial text, display name, IP address)
                // are all upper-cased, so matching ignores case. For example, "ab" finds "Lab-1".
                string normalizedQuery = aQueryString?.ToUpper() ?? "";

                var lTemp = lResult.Where(viewModel =>
                (!string.IsNullOrEmpty(viewModel.HWSerialNumber) && viewModel.HWSerialNumber.ToUpper().Contains(normalizedQuery)) ||
                (!string.IsNullOrEmpty(viewModel.DisplayName) && viewModel.DisplayName.ToUpper().Contains(normalizedQuery)) ||
                (!string.IsNullOrEmpty(viewModel.IPAddress) && viewModel.IPAddress.ToUpper().Contains(normalizedQuery))
                );
                if (lTemp != null)
                {
                    return lTemp.ToList();
                }

                return new List<ModuleDiscoveredInfoViewModel>();
            }

            return lResult;
        }
    }
}
