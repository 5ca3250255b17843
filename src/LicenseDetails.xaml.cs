/*
 * Shows the current licensing state in a WPF window and lets the user activate a new license key.
 * The constructor picks localized texts from the flags its caller passes. The add button reads the
 * typed key and runs ActivateLicense on a background task. ActivateLicense checks the key's
 * format, picks a machine identifier with GetDefaultMacAddress and posts both to a remote
 * activation service. On a valid reply the handler writes the key, the instance id and two
 * AES-encrypted, hex-encoded records into the current user's registry, then asks for a restart and
 * shuts the application down.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using ArmDot.Client;
using Microsoft.Win32;
using System.Management;

namespace EvveRen {
    public partial class LicenseDetails : Window {
        public string Status { get; set; }
        /// <summary>
        /// Holds the encoded trial timestamp given to the full constructor, and is written back to
        /// the Trial registry value after a successful activation. It stays null when the
        /// parameterless constructor is used, and RegistryKey.SetValue throws on a null value, so
        /// activation would then end in the registry-error message.
        /// </summary>
        private string ExpiredTrialTimestamp;
        public LicenseDetails() {
            InitializeComponent();
            // PreviewKeyDown fires during tunneling, so Esc closes the window before focused
            // controls such as the key text box can handle the key.
            this.PreviewKeyDown += new KeyEventHandler(HandleEsc);
        }
        private void HandleEsc(object sender, KeyEventArgs e) {
            if(e.Key == Key.Escape) {
                this.Close();
            }
        }
        /// <summary>
        /// Texts are chosen in a fixed order, and later steps overwrite earlier ones: activation
        /// and expiry first, then the grace-period note, then LicenseBarred, then
        /// UnsavedDataPresent. Example: activated, not expired, not lifetime and barred gives the
        /// barred intro and the purchase prompt, while the key-details line still shows the key.
        /// </summary>
        public LicenseDetails(bool TrialExpired, bool LicenseActivated, bool LicenseExpired, bool LicenseLifetime, string LicenseKey, bool LicenseServerAndNetworkOK, bool GracePeriodActive, bool UnsavedDataPresent, string expiredEncodedTimestamp, bool LicenseBarred) {
            InitializeComponent();
            this.PreviewKeyDown += new KeyEventHandler(HandleEsc);
            ExpiredTrialTimestamp = expiredEncodedTimestamp;
            // Without activation only the trial flag matters; the grace-period, barred and
            // key-detail texts are never set for a trial.
            if(LicenseActivated == false) {
                if(TrialExpired == false) {
                    // Trial still running
                    IntroText.Text = EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsTextTrialActive", TranslationSource.Instance.CurrentCulture);
                    EnterNewLicensePrompt.Text = EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsTextPurchaseAndEnterBelow", TranslationSource.Instance.CurrentCulture);
                }
                else {
                    // Trial Expired
                    IntroText.Text = EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsTextTrialExpired", TranslationSource.Instance.CurrentCulture);
                    EnterNewLicensePrompt.Text = EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsTextPurchaseAndEnterBelow", TranslationSource.Instance.CurrentCulture);
                }
            }
            else {
                if(LicenseExpired == false) {
                    // valid license
                    if(LicenseLifetime) {
                        IntroText.Text = EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsTextLifetimeLicense", TranslationSource.Instance.CurrentCulture);
                        CurrentLicenseKeyDetails.Text = string.Format(EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsTextLicenseKeyDetails", TranslationSource.Instance.CurrentCulture), LicenseKey);
                        EnterNewLicensePrompt.Text = EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsTextOtherProducts", TranslationSource.Instance.CurrentCulture);
                        // Hidden keeps the button's layout space, while Collapsed removes the text
                        // box from the layout entirely.
                        enterLicenseTextBox.Visibility = System.Windows.Visibility.Collapsed;
                        btn_AddLicense.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else {
                        IntroText.Text = EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsTextLicenseActive", TranslationSource.Instance.CurrentCulture);
                        CurrentLicenseKeyDetails.Text = string.Format(EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsTextLicenseKeyDetails", TranslationSource.Instance.CurrentCulture), LicenseKey);
                        EnterNewLicensePrompt.Text = EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsTextUpgradeOrAddLicense", TranslationSource.Instance.CurrentCulture);
                    }

                }
                else {
                    // License Expired
                    IntroText.Text = EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsTextLicenseExpired", TranslationSource.Instance.CurrentCulture);
                    EnterNewLicensePrompt.Text = EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsTextPurchaseAndEnterBelow", TranslationSource.Instance.CurrentCulture);
                }

                // The grace note is filled only for activated licenses whose server check failed;
                // otherwise gracePeriodInfo keeps its XAML value.
                if(LicenseServerAndNetworkOK == false) {
                    if(GracePeriodActive) {
                        gracePeriodInfo.Text = EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsTextGracePeriodActive", TranslationSource.Instance.CurrentCulture);
                    }
                    else {
                        gracePeriodInfo.Text = EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsTextGracePeriodExpired", TranslationSource.Instance.CurrentCulture);
                    }
                }
                if(LicenseBarred) {
                    IntroText.Text = EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsTextLicenseBarred", TranslationSource.Instance.CurrentCulture);
                    EnterNewLicensePrompt.Text = EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsTextPurchaseAndEnterBelow", TranslationSource.Instance.CurrentCulture);
                }
            }
            // This applies to trials as well as to licenses. Only a lifetime license keeps its own
            // prompt when unsaved data exists, and its entry is already hidden by the branch
            // above.
            if(UnsavedDataPresent && !LicenseLifetime) {
                enterLicenseTextBox.Visibility = System.Windows.Visibility.Collapsed;
                btn_AddLicense.Visibility = System.Windows.Visibility.Hidden;
                EnterNewLicensePrompt.Text = EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsTextSaveDataBeforeAddingLicense", TranslationSource.Instance.CurrentCulture);
            }
        }
        private void btn_close(object sender, RoutedEventArgs e) {
            this.Close();
        }
        /// <summary>
        /// Activates the typed key and, on success, persists it. The await keeps the UI thread free
        /// during the request. Every control update happens before Task.Run or after the await,
        /// which resumes on the UI thread because the handler started there.
        /// </summary>
        [VirtualizeCode]
        [ObfuscateNames]
        private async void btn_addLicense(object sender, RoutedEventArgs e) {
            String LicenseKeyToCheck = "";
            LicensePleaseWait.Text = EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsTextPleaseWaitProcessing", TranslationSource.Instance.CurrentCulture);
            LicensePleaseWait.Visibility = System.Windows.Visibility.Visible;
            // Pumps the dispatcher so the please-wait text is laid out and rendered before the key
            // is read and the request starts.
            AllowUIToUpdate();
            // The text is captured here, on the UI thread, because WPF controls can't be read from
            // the pool thread that runs ActivateLicense.
            LicenseKeyToCheck = enterLicenseTextBox.Text;
            // Task.Run with an async lambda unwraps the inner task, so the await yields the
            // InstanceLicenseKey itself. ActivateLicense runs on pool threads and must not touch
            // controls.
            InstanceLicenseKey _instanceLicenseKey = await Task.Run(() => {
                return ActivateLicense(LicenseKeyToCheck);
            });
            LicensePleaseWait.Visibility = System.Windows.Visibility.Collapsed;
            // Only a reply that passed the store check reaches the registry writes below; every
            // other outcome just shows the error text that was collected.
            if(_instanceLicenseKey.IsValid) {
                //license validated, store valid timestamp in registry
                DateTime _myValidatedTime = DateTime.Now;
                // Local date only, as eight digits of year, month and day; it appears twice in the
                // validation record below.
                string _EncodedValidatedTimeStamp = _myValidatedTime.ToString("yyyyMMdd");
                licenseAddResult.Text = EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsTextLicenseValidated", TranslationSource.Instance.CurrentCulture);
                //Store license details in the registry, Key is HKEY_CURRENT_USER\Software\Mimetec\EvveRen
                bool registryActivationComplete = false;
                try {
                    // CreateSubKey opens the subkey writable, creating it if absent. Values are
                    // written one at a time, so a failure part-way leaves the earlier values in
                    // place while the user sees the registry error.
                    using(RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Mimetec\EvveRen")) {
                        string StoreLicenseKey = _instanceLicenseKey.LicenseKey;
                        key.SetValue("License", StoreLicenseKey);

                        string StoreInstanceKey = _instanceLicenseKey.InstanceKey;
                        key.SetValue("Instance", StoreInstanceKey);

                        //now store details used to validate the license
                        byte[] bytesKeyEncryption = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                        // Both arrays are 16 bytes, matching the 128-bit key and block size that
                        // Encrypt sets; any other length makes the Aes setters throw, which lands
                        // in the catch below.
                        byte[] bytesIVEncryption = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

                        // Uses the identifier that was sent as the instance name during
                        // activation, which may be the RN-prefixed random fallback, rather than
                        // reading the MAC again.
                        string MACIdentifier = _instanceLicenseKey.MACIdentifier;
                        string CPUSerialNumber = GetCPUSerialNumber();
                        MACIdentifier = MACIdentifier.Trim();
                        // Trim throws on null: GetCPUSerialNumber returns null when the processor
                        // reports no ID, and that exception ends in the registry-error message.
                        CPUSerialNumber = CPUSerialNumber.Trim();
                        StoreLicenseKey = StoreLicenseKey.Trim();

                        // The record is MAC~CPU~key in ASCII. With a 12-character MAC, a
                        // 16-character CPU ID and a 36-character hyphenated GUID, it is
                        // 12+1+16+1+36 = 66 bytes.
                        string LicenseDetailsTemp = MACIdentifier + "~" + CPUSerialNumber + "~" + StoreLicenseKey;
                        byte[] LicenseDetailsArrayTemp = Encoding.ASCII.GetBytes(LicenseDetailsTemp);
                        var EncodedLicenseDetailsBytesTemp = Encrypt(LicenseDetailsArrayTemp, bytesKeyEncryption, bytesIVEncryption);
                        // BitConverter gives pairs such as AB-01, and removing the hyphens leaves
                        // two uppercase hex digits per byte. A 66-byte record pads to 80 bytes of
                        // ciphertext, which becomes 160 characters.
                        string EncodedLicenseDetails = BitConverter.ToString(EncodedLicenseDetailsBytesTemp).Replace("-", string.Empty);
                        key.SetValue("LicenseDetails", EncodedLicenseDetails);

                        //next tuple
                        string tempLifetime = "0";
                        string tempLicenseType = "2";
                        // The lifetime flag sets three written values: the plain LicenseType
                        // value, plus the lifetime and type fields inside the encrypted record (1
                        // and 0 for lifetime, 0 and 2 otherwise).
                        if(_instanceLicenseKey.IsLifetimeLicense) {
                            key.SetValue("LicenseType", "8");
                            tempLifetime = "1";
                            tempLicenseType = "0";
                        }
                        else {
                            key.SetValue("LicenseType", "1");
                        }
                        // The layout is key~date~lifetime~type~date, with the validation date
                        // twice; a non-lifetime key gives key~yyyyMMdd~0~2~yyyyMMdd.
                        string LicenseValidationDetailsTemp = StoreLicenseKey + "~" + _EncodedValidatedTimeStamp + "~" + tempLifetime + "~" + tempLicenseType + "~" + _EncodedValidatedTimeStamp;
                        byte[] LicenseValidationDetailsArrayTemp = Encoding.ASCII.GetBytes(LicenseValidationDetailsTemp);
                        var EncodedValidationTimestampBytesTemp = Encrypt(LicenseValidationDetailsArrayTemp, bytesKeyEncryption, bytesIVEncryption);
                        string EncodedValidationTimestamp = BitConverter.ToString(EncodedValidationTimestampBytesTemp).Replace("-", string.Empty);
                        key.SetValue("LicenseValidation", EncodedValidationTimestamp);

                        //overwrite timestamp
                        key.SetValue("Trial", ExpiredTrialTimestamp);

                        key.Close();

                    }
                    // This is set only after the using block has disposed the key, so a failure
                    // during any write or the close reports the registry error instead.
                    registryActivationComplete = true;
                }
                catch(Exception) {
                    registryActivationComplete = false;
                }
                if(registryActivationComplete) {
                    // With a single OK button, the box also returns OK when closed from its title
                    // bar, so a successful write always leads to Shutdown.
                    if(System.Windows.MessageBox.Show(EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsInfoMessageLicenseAddedOkRestartApplication", TranslationSource.Instance.CurrentCulture), EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsMessageBoxHeaderLicenseAddedOK", TranslationSource.Instance.CurrentCulture), System.Windows.MessageBoxButton.OK) == MessageBoxResult.OK) {
                        System.Windows.Application.Current.Shutdown();
                    }
                }
                else {
                    System.Windows.MessageBox.Show(EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsErrorMessagesLicenseCodeButErrorAddingRegistry", TranslationSource.Instance.CurrentCulture), EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsMessageBoxHeaderLicenseAddedRegistryError", TranslationSource.Instance.CurrentCulture), System.Windows.MessageBoxButton.OK);
                }
            }
            else {
                // Shows the message ActivateLicense filled in, such as the format error, the
                // store-ID error or the server's error wrapped in localized text.
                licenseAddResult.Text = _instanceLicenseKey.ErrorMessage;
            }

        }
        /// <summary>
        /// The Invoke calls at Input priority make the dispatcher process queued work of higher
        /// priority, such as layout and rendering, before they return. The frame's Continue flag is
        /// cleared by the callback, so PushFrame returns once that callback has run.
        /// </summary>
        private static void AllowUIToUpdate() {
            DispatcherFrame frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.Input, new DispatcherOperationCallback(delegate (object parameter) {
                frame.Continue = false;
                Thread.Sleep(20);
                return null;
            }), null);
            Dispatcher.PushFrame(frame);
            System.Windows.Application.Current.Dispatcher.Invoke(DispatcherPriority.Input, new Action(() => { }));
        }
        /// <summary>
        /// Reports failures in the returned object instead of throwing. A bad format returns early,
        /// transport failures clear ServerAndNetworkOK, and other exceptions, including JSON parse
        /// errors, only set ErrorMessage.
        /// </summary>
        private async Task<InstanceLicenseKey> ActivateLicense(string LicenseKeyToCheck) {
            InstanceLicenseKey _instanceLicenseKey = new InstanceLicenseKey();

            // The key must parse in any format Guid.TryParse accepts, such as 32 hex digits with
            // or without hyphens; it is still sent exactly as typed, not normalized.
            if(!Guid.TryParse(LicenseKeyToCheck, out _)) {
                //not a guid
                _instanceLicenseKey.IsValid = false;
                _instanceLicenseKey.ErrorMessage = EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsErrorMessagesNotGuid", TranslationSource.Instance.CurrentCulture);
                return _instanceLicenseKey;
            }

            // Get the current default mac identifier
            string macIdentifier = GetDefaultMacAddress();
            // If no interface that is up has traffic, this is empty. The fallback is RN plus ten
            // random digits (12 characters), so the instance name is never empty, though it
            // differs on each attempt.
            if(string.IsNullOrEmpty(macIdentifier)) {
                Random rnd = new Random();
                string tempRandNum = "RN";
                int myRandNum = rnd.Next(0, 10);
                for(int j = 0; j < 10; j++) {
                    myRandNum = rnd.Next(0, 10);
                    tempRandNum += myRandNum.ToString();
                }
                macIdentifier = tempRandNum;
            }
            _instanceLicenseKey.MACIdentifier = macIdentifier;
            bool activated = false;
            string retError = "";
            string keyInstance = "";
            int store_id = 0;
            int product_id = 0;


            //activate the key with LS, with name of instance as the MAC Address
            var field = new Dictionary<string, string> {
                {"instance_name", macIdentifier},
                {"license_key", LicenseKeyToCheck}
            };
            var url = $"https://api.lemonsqueezy.com/v1/licenses/activate";


            try {
                var httpClient = new HttpClient {
                    DefaultRequestHeaders = { { "Accept", "application/json" } }
                };


                // The instance name and key go out as a form-encoded POST body.
                var content = new FormUrlEncodedContent(field);
                var response = await httpClient.PostAsync(url, content);
                if(!response.IsSuccessStatusCode) {
                    var stCode = response.StatusCode;
                }
                // The body is parsed whatever the status code, so an error reply with a JSON body
                // still yields activated false and its error text. A body that isn't JSON throws
                // and lands in the general catch.
                ActivateLicenseResult activateLicenseResult = JsonSerializer.Deserialize<ActivateLicenseResult>(await response.Content.ReadAsStringAsync());
                if(activateLicenseResult != null) {
                    activated = activateLicenseResult.activated;
                    retError = activateLicenseResult.error;
                    if(activateLicenseResult.instance != null) {
                        keyInstance = activateLicenseResult.instance.id;
                    }
                    if(activateLicenseResult.meta != null) {
                        string keyCustomerName = activateLicenseResult.meta.customer_name;
                        string keyCustomerEmail = activateLicenseResult.meta.customer_email;
                        store_id = activateLicenseResult.meta.store_id;
                        product_id = activateLicenseResult.meta.product_id;
                    }
                }
                if(activated) {
                    //check store id
                    int EvveRenStoreID = 1000001;
                    int EvveRenSingleSeatProductID = 1000002;
                    int EvveRenSingleSeatLifetimeProductID = 1000003;


                    List<int> lifetimeLicensesProduct = new List<int>();
                    lifetimeLicensesProduct.Add(EvveRenSingleSeatProductID);
                    lifetimeLicensesProduct.Add(EvveRenSingleSeatLifetimeProductID);
                    // A reply counts only for the expected store. The product ID then sets the
                    // lifetime flag by membership in the list above; any other product from that
                    // store is treated as non-lifetime.
                    if(store_id == EvveRenStoreID) {
                        _instanceLicenseKey.IsValid = true;
                        _instanceLicenseKey.InstanceKey = keyInstance;
                        _instanceLicenseKey.LicenseKey = LicenseKeyToCheck;
                        _instanceLicenseKey.ServerAndNetworkOK = true;

                        if(lifetimeLicensesProduct.IndexOf(product_id) != -1) {
                            _instanceLicenseKey.IsLifetimeLicense = true;
                        }
                        else {
                            _instanceLicenseKey.IsLifetimeLicense = false;
                        }
                    }
                    else {
                        _instanceLicenseKey.IsValid = false;
                        _instanceLicenseKey.ErrorMessage = EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsErrorMessagesInvalidStoreID", TranslationSource.Instance.CurrentCulture);
                    }
                }
                else {
                    // error response (store id does not match, not activated) or wrong response from server for some reason
                    string _tempErrorString = "";
                    // An empty or missing error text, or a reply that parsed to null, falls back
                    // to the localized unknown-error text, still wrapped in the not-activated
                    // message.
                    if(string.IsNullOrEmpty(retError)) {
                        _tempErrorString = EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsErrorMessagesUnknownError", TranslationSource.Instance.CurrentCulture);
                    }
                    else {
                        _tempErrorString = retError.ToString();
                    }
                    string _tempOuterError = string.Format(EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsErrorMessagesNotActivatedErrorFromLS", TranslationSource.Instance.CurrentCulture), _tempErrorString);
                    _instanceLicenseKey.ErrorMessage = _tempOuterError;
                    _instanceLicenseKey.IsValid = false;
                }


            }
            catch(HttpRequestException erro) {
                // Transport failures mark the server or network as unavailable, so this case can
                // be told apart from a rejected key.
                _instanceLicenseKey.ServerAndNetworkOK = false;
                _instanceLicenseKey.ErrorMessage = EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsErrorMessagesServerOrNetworkError", TranslationSource.Instance.CurrentCulture);

                string TempErrorString = "EvveRen - ActivateLicense - HttpRequestException Exception thrown  - " + erro.ToString();
                LogToApplicationEventView(TempErrorString);
            }
            catch(Exception ex) {
                //general exception
                string _TempErrorMessage = string.Format(EvveRen.Properties.Resources.ResourceManager.GetString("LicenseDetailsErrorMessagesGeneralException", TranslationSource.Instance.CurrentCulture), ex.Message);
                // Other failures put the exception message into the user-facing text and the full
                // exception into the event log; ServerAndNetworkOK is not changed here.
                _instanceLicenseKey.ErrorMessage = _TempErrorMessage;
                string TempErrorString = "EvveRen - ActivateLicense - General Exception thrown  - " + ex.ToString();
                LogToApplicationEventView(TempErrorString);


            }

            return _instanceLicenseKey;
        }

        /// <summary>
        /// Best effort: writes an Information entry with event ID 101 and category 1 under the
        /// source named Application. Any failure is swallowed, so logging never changes the
        /// activation result.
        /// </summary>
        private void LogToApplicationEventView(string toLog) {
            //incase something went wrong - try to note this in the windows event viewer - Application  - Source is Application
            try {
                using(EventLog eventLog = new EventLog("Application")) {
                    eventLog.Source = "Application";
                    eventLog.WriteEntry(toLog, EventLogEntryType.Information, 101, (Int16)1);
                }
            }
            catch(Exception) {

            }
        }
        /// <summary>
        /// Returns the address of the up interface with the most bytes sent plus received. Example:
        /// 5,000 bytes on one adapter and 1,200 on another gives the first adapter's address. Ties
        /// keep the first one seen, and zero traffic everywhere returns an empty string.
        /// </summary>
        public string GetDefaultMacAddress() {
            Dictionary<string, long> macAddresses = new Dictionary<string, long>();
            foreach(NetworkInterface nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces()) {
                if(nic.OperationalStatus == OperationalStatus.Up) {
                    // PhysicalAddress.ToString gives uppercase hex without separators, or an empty
                    // string for interfaces without an address. Interfaces sharing an address
                    // overwrite each other here, so the last one's traffic wins.
                    macAddresses[nic.GetPhysicalAddress().ToString()] = nic.GetIPStatistics().BytesSent + nic.GetIPStatistics().BytesReceived;
                }
            }

            long maxValue = 0;
            string mac = "";
            foreach(KeyValuePair<string, long> pair in macAddresses) {
                if(pair.Value > maxValue) {
                    mac = pair.Key;
                    maxValue = pair.Value;
                }
            }

            return mac;
        }
        /// <summary>
        /// Reads ProcessorId from the first Win32_Processor instance through WMI. A WMI failure or
        /// no instances gives an empty string, and a null property value is returned as null.
        /// </summary>
        public string GetCPUSerialNumber() {

            string sMbSerialNumber = string.Empty;
            try {
                ManagementClass cimObject2 = new ManagementClass("win32_processor");
                ManagementObjectCollection moc = cimObject2.GetInstances();

                foreach(ManagementObject mo in moc) {
                    sMbSerialNumber = (string)mo.Properties["processorID"].Value;
                    break;
                }
            }
            catch(Exception) {
                sMbSerialNumber = string.Empty;
            }
            return sMbSerialNumber;
        }

        private byte[] PerformCryptography(byte[] data, ICryptoTransform cryptoTransform) {
            using(var ms = new MemoryStream()) {
                using(var cryptoStream = new CryptoStream(ms, cryptoTransform, CryptoStreamMode.Write)) {
                    cryptoStream.Write(data, 0, data.Length);
                    // FlushFinalBlock writes the padded last block into the memory stream, so it
                    // must run before ToArray or the output would lack that block.
                    cryptoStream.FlushFinalBlock();
                    return ms.ToArray();
                }
            }
        }
        /// <summary>
        /// AES with a 128-bit key and block, PKCS7 padding and the default CBC mode. Output is the
        /// input rounded up to the next multiple of 16, plus a full block when already a multiple:
        /// 32 bytes in gives 48 out.
        /// </summary>
        public byte[] Encrypt(byte[] data, byte[] key, byte[] iv) {
            using(var aes = Aes.Create()) {
                aes.KeySize = 128;
                aes.BlockSize = 128;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = key;
                aes.IV = iv;

                using(ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV)) {
                    return PerformCryptography(data, encryptor);
                }
            }
        }

    }
}
