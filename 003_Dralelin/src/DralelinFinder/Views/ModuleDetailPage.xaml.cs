/*
 * Shows the details of one discovered module by copying its view model's values into named labels
 * and a check box. A view model can come in through the constructor or be set as BindingContext
 * later. The Appearing handler reads BindingContext again each time and fills the controls on the
 * main thread, so what is shown is a snapshot taken when the page appears.
 */
using Dralelin.ViewModel;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralelinFinder.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ModuleDetailPage : ContentPage
    {
        /// <summary>
        /// Set by the constructor that takes a view model, and taken again from BindingContext
        /// each time the page appears.
        /// </summary>
        private ModuleDiscoveredInfoViewModel mModuleDiscoveredInfoViewModel;

		/// <summary>
		/// Leaves BindingContext unset, so the controls are filled only if a
		/// ModuleDiscoveredInfoViewModel is assigned before the page appears.
		/// </summary>
		public ModuleDetailPage()
        {
            InitializeComponent();
        }

        public ModuleDetailPage(ModuleDiscoveredInfoViewModel aModuleDiscoveredInfoViewModel)
        {
            InitializeComponent();
            // InitializeComponent runs first so the named controls exist before any Appearing
            // update; the view model is kept both as BindingContext and in the field.
            BindingContext = mModuleDiscoveredInfoViewModel = aModuleDiscoveredInfoViewModel;
        }

        /// <summary>
        /// Method to update the UI from the view model, need to do it via BeingInvokeOnMainThread
        /// https://docs.microsoft.com/en-us/dotnet/api/xamarin.forms.device.begininvokeonmainthread?view=xamarin-forms
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mModuleDetailView_Appearing(object sender, EventArgs e)
        {
            // A null BindingContext or one of any other type skips the update and leaves the
            // controls as they were.
            if (BindingContext is ModuleDiscoveredInfoViewModel viewModel)
            {
                mModuleDiscoveredInfoViewModel = viewModel;
                // Values are read inside the queued action, so they reflect the view model when
                // the action runs, not when Appearing fired.
                Device.BeginInvokeOnMainThread(() =>
                { 
                    mDisplayNameLabel.Text = mModuleDiscoveredInfoViewModel.DisplayName;
                    mHWSerialNumberLabel.Text = mModuleDiscoveredInfoViewModel.HWSerialNumber;
                    mMACAddressLabel.Text = mModuleDiscoveredInfoViewModel.MACAddress;
                    mProductNameLabel.Text = mModuleDiscoveredInfoViewModel.ProductName;
                    mProductCodeLabel.Text = mModuleDiscoveredInfoViewModel.ProductCode;
                    mFirmwareVersionLabel.Text = mModuleDiscoveredInfoViewModel.FirmwareVersion;
                    mHardwareVersionLabel.Text = mModuleDiscoveredInfoViewModel.HardwareVersion;
                    // IsChecked is a bool, so UsesDHCP is copied straight across with no text
                    // form.
                    mUsesDHCPCheckBox.IsChecked = mModuleDiscoveredInfoViewModel.UsesDHCP;
                    mIPAddressLabel.Text = mModuleDiscoveredInfoViewModel.IPAddress;
                    mSubnetMaskLabel.Text = mModuleDiscoveredInfoViewModel.SubnetMask;
                    mGatewayLabel.Text = mModuleDiscoveredInfoViewModel.Gateway;
                    mDNSIPAddressLabel.Text = mModuleDiscoveredInfoViewModel.DNSIPAddress;
                    mWebPortLabel.Text = mModuleDiscoveredInfoViewModel.WebPortText;
                    mHTTPSWebPortLabel.Text = mModuleDiscoveredInfoViewModel.HTTPSWebPortText;
                    mSoftwarePortLabel.Text = mModuleDiscoveredInfoViewModel.SoftwarePortText;
                });
            }
        }
    }
}
