/*
 * Serves localized interface strings from a locale database and reports the program's version
 * number. A single lazily created Dictionary owns one IBLocale, which its private constructor
 * loads from BravavanLocale.db in the common application data folder, so callers reach it only
 * through Instance. SetLocale and GetLocales pass straight through to that IBLocale. Each string
 * property asks it for one integer key with GetString on every read, and nothing is cached. The
 * static verNumber re-reads the Version element of SoftwareProperties.xml on every call and falls
 * back to a fixed version string, and VersionTxt appends that result to the text under key 110.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using SSHLocaleNet;
using System.IO;

namespace MAWDictionary
{ 
    /// <summary>
    /// The constructor is private, so outside code can only get the single object through Instance.
    /// All string properties are instance members, so each one goes through that object's Locale
    /// field. Adding a string means adding a getter with a key that no other getter here reads. The
    /// highest key read in this class is 354, and keys 5, 316, 331 and 332 are not read by any
    /// getter.
    /// </summary>
    public class Dictionary
    {
        /// <summary>
        /// Returns the text of the Version child of the XML root, or string.Empty when the file
        /// does not exist, cannot be loaded or parsed, or has no Version element. A missing element
        /// makes Element return null and .Value throw NullReferenceException, which the catch turns
        /// into string.Empty, the same result a missing file gives.
        /// </summary>
        private static string GetCurrentVersion()
        {
            // Stays empty when File.Exists is false, so a missing file returns an empty string
            // without going through the catch.
            string version = "";

            // The try covers both the existence check and the load, so any exception from either
            // ends in the catch below rather than reaching verNumber.
            try
            {
                // The path is built by plain concatenation with a backslash separator under the
                // common application data folder. The file is probed first, so the usual "not
                // installed" case is not an exception path.
                if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Bravavan Technologies\SoftwareProperties.xml"))
                {
                    // The path is built a second time here rather than reused, so both expressions
                    // must stay identical or the check and the load would look at different files.
                    // A Version element that is present but has empty text also yields
                    // string.Empty, which verNumber treats the same as a failure.
                    version = XDocument.Load(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Bravavan Technologies\SoftwareProperties.xml").Root.Element("Version").Value;
                }


                // When the file is absent this returns the initial empty string. Otherwise it
                // returns whatever text the Version element held, without trimming or checking its
                // format.
                return version;
            }
            catch (Exception)
            {

                // Any exception, whether from I/O, access rights, malformed XML or a missing
                // element, is swallowed the same way. The caller cannot tell which one happened.
                return string.Empty;
            }
            

            
        }

        public static string verNumber
        {
            get
            {
                string latestversion = GetCurrentVersion();
                // Empty is the single signal for "no usable version". A value of only spaces is
                // not empty, so it is returned as it stands.
                if (latestversion != string.Empty)
                {
                    return latestversion;
                }

                // The fallback is the same literal that LicenseVerNumber returns. So the two agree
                // when the XML supplies no version and may differ when it does.
                return ("4.1.0.48");
            }
            
        }

        /// <summary>
        /// Always returns the fixed literal and never reads SoftwareProperties.xml, so it does not
        /// follow a version written to that file.
        /// </summary>
        public static string LicenseVerNumber
        {
            get
            {
                return ("4.1.0.48");
            }
        }

        /// <summary>
        /// The one IBLocale that every getter, SetLocale and GetLocales use. It is private and is
        /// assigned only in the constructor, so all strings come from the database loaded there.
        /// </summary>
        IBLocale Locale;

        /// <summary>
        /// Runs at most once per successful creation, on the first read of Instance. Load is called
        /// with no try/catch here. Any exception it throws therefore reaches the caller of
        /// Instance, instance stays null, and the next read of Instance tries the construction
        /// again.
        /// </summary>
        private Dictionary()
        {
            // The IBLocale has to exist before Load is called on it on the next lines, and before
            // any getter can use it.
            Locale = new IBLocale();

            // Uses the same common application data folder and backslash concatenation as the
            // version lookup, with a different file name.
            string dbPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Bravavan Technologies\BravavanLocale.db";
            Locale.Load(dbPath);
        }
        ~Dictionary()
        {
            ;
        }

        /// <summary>
        /// Calls Unload on the same IBLocale the constructor loaded. It is private, so only code
        /// inside this class can end the loaded state.
        /// </summary>
        private void Close()
        {
            Locale.Unload();
        }

        /// <summary>
        /// Null until Instance is first read. After a successful construction it keeps the same
        /// object, because nothing in this class sets it back to null.
        /// </summary>
        private static Dictionary instance;

        /// <summary>
        /// Creates the Dictionary, and with it loads the locale database, on first access only.
        /// Later reads skip the null check's body and return the stored object, so every caller
        /// shares one Locale and whatever locale was last set on it.
        /// </summary>
        public static Dictionary Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Dictionary();
                }
                return instance;
            }
        }

        /// <summary>
        /// Passes lang to the shared IBLocale unchanged, with no checks here. Because every getter
        /// reads from that same object, this call is the only route in this class for changing what
        /// later GetString calls are given to work with.
        /// </summary>
        public void SetLocale(string lang)
        {
            Locale.SetLocale(lang);
        }

        /// <summary>
        /// Returns one LocaleType per entry, pairing entry i of the locale list with entry i of the
        /// language list. If the IBLocale fills no entries, the result is an empty list.
        /// </summary>
        public List<LocaleType> GetLocales()
        {
            List<LocaleType> listLocaleType = new List<LocaleType>();
            List<string> LocaleList = new List<string>();
            List<string> LanguageList = new List<string>();

            // Both lists start empty and are filled in place by the call. The loop that follows
            // depends on them being parallel, in the same order.
            Locale.GetLocales(LocaleList, LanguageList);
            // The loop count comes from LocaleList alone. If LanguageList were shorter,
            // LanguageList[i] would throw ArgumentOutOfRangeException, and extra language entries
            // are ignored. For example, with 2 locales and 2 languages, entries 0 and 1 are paired
            // in that order.
            for (int i = 0; i < LocaleList.Count; i++)
                listLocaleType.Add(new LocaleType(LocaleList[i], LanguageList[i]));

            return listLocaleType;
        }

        /// <summary>
        /// String keys start at 1 here and mostly rise by one per getter down the class. The
        /// exceptions are noted at the getters where the order breaks.
        /// </summary>
        public string LicenseMsg
        {
            get
            {
                return Locale.GetString(1);
            }
        }

        public string RefreshMonitorsMsg
        {
            get
            {
                return Locale.GetString(2);
            }
        }

        public string NoScreenSelectedMsg
        {
            get
            {
                return Locale.GetString(3);
            }
        }

        public string PrimaryScreenConnectMsg
        {
            get
            {
                return Locale.GetString(4);
            }
        }

        /// <summary>
        /// Jumps from key 4 in the getter above to 6 here, and no getter in this class reads key 5.
        /// </summary>
        public string PrimaryScreenBackgroundImageMsg
        {
            get
            {
                return Locale.GetString(6);
            }
        }
        

        public string ScreenIndexErrorMsg
        {
            get
            {
                return Locale.GetString(7);
            }
        }

        public string BackButtonTxt
        {
            get
            {
                return Locale.GetString(8);
            }
        }

        public string BackEscButtonTxt
        {
            get
            {
                return Locale.GetString(9);
            }
        }

        public string SaveLayoutErrorMsg
        {
            get
            {
                return Locale.GetString(10);
            }
        }

        public string DataBaseExportMsg
        {
            get
            {
                return Locale.GetString(11);
            }
        }

        public string DataBaseImportMsg
        {
            get
            {
                return Locale.GetString(12);
            }
        }

        public string DataBaseImportMsgTitle
        {
            get
            {
                return Locale.GetString(13);
            }
        }

        public string DataBaseImportErrorMsg
        {
            get
            {
                return Locale.GetString(14);
            }
        }

        public string DataBaseImportErrorMsgTitle
        {
            get
            {
                return Locale.GetString(15);
            }
        }

        public string BackgroundImageFileLocationErrorMsg
        {
            get
            {
                return Locale.GetString(16);
            }
        }

        public string FileNotExistMsg
        {
            get
            {
                return Locale.GetString(17);
            }
        }

        public string ReinstallApplicationMsg
        {
            get
            {
                return Locale.GetString(18);
            }
        }

        /// <summary>
        /// Each of these getters calls GetString again on every read. Showing the same text twice
        /// therefore means two lookups, and any change made through SetLocale in between is handed
        /// to the second one.
        /// </summary>
        public string ErrorTxt
        {
            get
            {
                return Locale.GetString(19);
            }
        }

        public string FileTxt
        {
            get
            {
                return Locale.GetString(20);
            }
        }

        public string ExportTxt
        {
            get
            {
                return Locale.GetString(21);
            }
        }


        public string ImportTxt
        {
            get
            {
                return Locale.GetString(22);
            }
        }

        public string ExitTxt
        {
            get
            {
                return Locale.GetString(23);
            }
        }

        public string OptionsTxt
        {
            get
            {
                return Locale.GetString(24);
            }
        }

        public string ViewTxt
        {
            get
            {
                return Locale.GetString(25);
            }
        }

        public string HelpTxt
        {
            get
            {
                return Locale.GetString(26);
            }
        }


        /// <summary>
        /// Keys 27 to 46 follow one per getter in declaration order, so a getter placed in this run
        /// has to take a key outside it.
        /// </summary>
        public string ConnectTxt
        {
            get
            {
                return Locale.GetString(27);
            }
        }

        public string RenameTxt
        {
            get
            {
                return Locale.GetString(28);
            }
        }

        public string BackgroundImageTxt
        {
            get
            {
                return Locale.GetString(29);
            }
        }


        public string PropertiesTxt
        {
            get
            {
                return Locale.GetString(30);
            }
        }

        public string SetBackgroundImageTxt
        {
            get
            {
                return Locale.GetString(31);
            }
        }

        public string EnableBackgroundImageTxt
        {
            get
            {
                return Locale.GetString(32);
            }
        }

        public string RefreshTxt
        {
            get
            {
                return Locale.GetString(33);
            }
        }

        public string ResizeScreenTxt
        {
            get
            {
                return Locale.GetString(34);
            }
        }

        public string SaveLayoutTxt
        {
            get
            {
                return Locale.GetString(35);
            }
        }

        public string ResetLayoutTxt
        {
            get
            {
                return Locale.GetString(36);
            }
        }

        public string SetBackgroundTxt
        {
            get
            {
                return Locale.GetString(37);
            }
        }

        public string SetMainBackgroundImageTxt
        {
            get
            {
                return Locale.GetString(38);
            }
        }

        public string EnableMainBackgroundImageTxt
        {
            get
            {
                return Locale.GetString(39);
            }
        }

        public string AboutTxt
        {
            get
            {
                return Locale.GetString(40);
            }
        }

        public string MonitorsAnyWhereHelpTxt
        {
            get
            {
                return Locale.GetString(41);
            }
        }

        /// <summary>
        /// Reads key 42. NameTxt, Name_Txt and Name are three separate getters with keys 42, 115
        /// and 345, so picking one by its similar name picks a different key.
        /// </summary>
        public string NameTxt
        {
            get
            {
                return Locale.GetString(42);
            }
        }

        public string IDTxt
        {
            get
            {
                return Locale.GetString(43);
            }
        }

        public string SelectMonitorTxt
        {
            get
            {
                return Locale.GetString(44);
            }
        }

        public string SelectApplicationToTransferTxt
        {
            get
            {
                return Locale.GetString(45);
            }
        }

        public string ListOfApplicationsForMonitorTxt
        {
            get
            {
                return Locale.GetString(46);
            }
        }
      

        
        /// <summary>
        /// Reads key 256, outside the 46, 47 sequence of its neighbours. Keys 255 and 257 belong to
        /// Confirmation and GroupNameExist further down, and this getter is the only reader of 256.
        /// </summary>
        public string ListOfApplicationsForGroupTxt
        {
            get
            {
                return Locale.GetString(256);
            }
        }

        /// <summary>
        /// The sequence resumes here at 47, right after key 46 in ListOfApplicationsForMonitorTxt.
        /// </summary>
        public string PNameTxt
        {
            get
            {
                return Locale.GetString(47);
            }
        }


        public string ScreenNameTxt
        {
            get
            {
                return Locale.GetString(48); 
            }
        }
        

        public string PTitleTxt
        {
            get
            {
                return Locale.GetString(49);
            }
        }
       

        public string PIDTxt
        {
            get
            {
                return Locale.GetString(50);
            }
        }


        /// <summary>
        /// Reads key 51. The fullPathTxt getter near the end differs from this name only by letter
        /// case, which C# treats as a different member, and it reads key 305.
        /// </summary>
        public string FullPathTxt
        {
            get
            {
                return Locale.GetString(51);
            }
        }



        public string ParametersTxt
        {
            get
            {
                return Locale.GetString(52);
            }
        }


        public string TitleTxt
        {
            get
            {
                return Locale.GetString(53);
            }
        }

        public string MonitorUniqueNameMsg
        {
            get
            {
                return Locale.GetString(54);
            }
        }

        public string NamePrimaryScreenMsg
        {
            get
            {
                return Locale.GetString(55);
            }
        }

        public string ApplicationNotRunningMsg
        {
            get
            {
                return Locale.GetString(56);
            }
        }

        public string SelectScreenMsg
        {
            get
            {
                 return Locale.GetString(57);
            }
        }

        public string SelectApplicationToSendMsg
        {
            get
            {
                return Locale.GetString(58);
            }
        }

        public string ApplicationEmptyFullPathMsg
        {
            get
            {
                return Locale.GetString(59);
            }
        }

        public string ProcessAlreadyRunningMsg
        {
            get
            {
                return Locale.GetString(60);
            }
        }

        public string MAWWindowSentMsg
        {
            get
            {
                return Locale.GetString(61);
            }
        }

        public string ScreenAndProcessSelectedMsg
        {
            get
            {
                return Locale.GetString(62);
            }
        }

        /// <summary>
        /// Reads key 63 like any other getter. Its short name does not change how it works.
        /// </summary>
        public string STxt
        {
            get
            {
                return Locale.GetString(63);
            }
        }

        public string EditRecordsForRunningApplicationsMsg
        {
            get
            {
                return Locale.GetString(64);
            }
        }

        public string InsertApplicationMsg
        {
            get
            {
                return Locale.GetString(65);
            }
        }

        public string NoApplicationIsSelectedMsg
        {
            get
            {
                return Locale.GetString(66);
            }
        }

        public string DoubleClickToConnectMsg
        {
            get
            {
                return Locale.GetString(67);
            }
        }

        public string IndicatesIfApplicationIsSavedOrNotMsg
        {
            get
            {
                return Locale.GetString(68);
            }
        }

        public string IndicatesIfApplicationIsCurrentlyRunningMsg
        {
            get
            {
                return Locale.GetString(69);
            }
        }

        public string SelectApplicationToOpenMonitordMsg
        {
            get
            {
                return Locale.GetString(70);
            }
        }

        public string SelectMonitorToConnectMsg
        {
            get
            {
                return Locale.GetString(71);
            }
        }

        public string SelectMonitorToRenameMsg
        {
            get
            {
                return Locale.GetString(72);
            }
        }

        public string ChooseOneScreenToSendApplicationMsg
        {
            get
            {
                return Locale.GetString(73);
            }
        }

        public string SelectMonitorToSetBackgroundImageMsg
        {
            get
            {
                return Locale.GetString(74);
            }
        }

        public string OperationWillTerminateSelectedProcessesMsg
        {
            get
            {
                return Locale.GetString(75);
            }
        }

        public string KillSelectedProcessesMsg
        {
            get
            {
                return Locale.GetString(76);
            }
        }

        public string RenameDisplayTxt
        {
            get
            {
                return Locale.GetString(77);
            }
        }

        public string SendToSelectedMonitorTxt
        {
            get
            {
                return Locale.GetString(78);
            }
        }

        public string SendToPrimaryScreenTxt
        {
            get
            {
                return Locale.GetString(79);
            }
        }

        public string SendToSelectedScreenTxt
        {
            get
            {
                return Locale.GetString(80);
            }
        }
        public string SendTxt
        {
            get
            {
                return Locale.GetString(81);
            }
        }

        public string SendAndSaveTxt
        {
            get
            {
                return Locale.GetString(82);
            }
        }

        public string SaveTxt
        {
            get
            {
                return Locale.GetString(83);
            }
        }

        public string DeleteTxt
        {
            get
            {
                return Locale.GetString(84);
            }
        }

        public string SendAllTxt
        {
            get
            {
                return Locale.GetString(85);
            }
        }

        public string SelectMonitorFromListBelowToolTip
        {
            get
            {
                return Locale.GetString(86);
            }
        }

        public string TransferCurrentlyRunningApplicationToSpecificMonitorToolTip
        {
            get
            {
                return Locale.GetString(87);
            }
        }

        public string CurrentlyRunningApplicationOnSpecificMonitorToolTip
        {
            get
            {
                return Locale.GetString(88);
            }
        }

        public string SendSelectedApplicationFromLisToCurrentSelectedScreenToolTip
        {
            get
            {
                return Locale.GetString(89);
            }
        }

        public string RefreshApplicationsInformationToolTip
        {
            get
            {
                return Locale.GetString(90);
            }
        }

        public string SendSelectedApplicationFromListToolTip
        {
            get
            {
                return Locale.GetString(91);
            }
        }

        public string SendSelectedApplicationFromListAndSaveInDatabaseToolTip
        {
            get
            {
                return Locale.GetString(92);
            }
        }

        public string SaveSelectedApplicationFromListInDatabaseToolTip
        {
            get
            {
                return Locale.GetString(93);
            }
        }

        public string DeleteSelectedApplicationFromDatabaseToolTip
        {
            get
            {
                return Locale.GetString(94);
            }
        }

        public string SendAllApplicationsInListAboveToolTip
        {
            get
            {
                return Locale.GetString(95);
            }
        }

        public string ApplicationsToRunningTitle
        {
            get
            {
                return Locale.GetString(96);
            }
        }

        public string SelectApplicationToRunTxt
        {
            get
            {
                return Locale.GetString(97);
            }
        }

        public string SelectApplicationToOpenTxt
        {
            get
            {
                return Locale.GetString(98);
            }
        }

        public string AddParametersOptTxt
        {
            get
            {
                return Locale.GetString(99);
            }
        }

        public string BrowseTxt
        {
            get
            {
                return Locale.GetString(100);
            }
        }

        public string OkTxt
        {
            get
            {
                return Locale.GetString(101);
            }
        }

        public string CancelTxt
        {
            get
            {
                return Locale.GetString(102);
            }
        }

        public string RemoveFromCacheTxt
        {
            get
            {
                return Locale.GetString(103);
            }
        }

        public string ClearAllCacheTxt
        {
            get
            {
                return Locale.GetString(104);
            }
        }

        public string EnterNewNameForTxt
        {
            get
            {
                return Locale.GetString(105);
            }
        }

        public string NameRequiredMsg
        {
            get
            {
                return Locale.GetString(106);
            }
        }

        /// <summary>
        /// Reads key 107. SelectedScreenLbl reads key 184, so the two getters are not
        /// interchangeable.
        /// </summary>
        public string SelectedScreenTxt
        {
            get
            {
                return Locale.GetString(107);
            }
        }

        public string AboutBravavanTechnologiesMAWTxt
        {
            get
            {
                return Locale.GetString(108);
            }
        }
        

        public string ProductNameTxt
        {
            get
            {
                return Locale.GetString(109);
            }
        }

        public string VersionTxt
        {
            get
            {
                return Locale.GetString(110)+ " "  + verNumber;
            }
        }

        

        public string CopyrightTxt
        {
            get
            {
                return Locale.GetString(111);
            }
        }

        public string CompanyNameTxt
        {
            get
            {
                return Locale.GetString(112);
            }
        }

        public string PropertiesOfTxt
        {
            get
            {
                return Locale.GetString(113);
            }
        }

        public string ScreenIDTxt
        {
            get
            {
                return Locale.GetString(114);
            }
        }

        /// <summary>
        /// Reads key 115 and is separate from NameTxt (42) and Name (345), despite the similar
        /// names.
        /// </summary>
        public string Name_Txt
        {
            get
            {
                return Locale.GetString(115);
            }
        }

        public string ResolutionTxt
        {
            get
            {
                return Locale.GetString(116);
            }
        }

        public string WindowsScreenIndexTxt
        {
            get
            {
                return Locale.GetString(117);
            }
        }

        public string WindowsNameTxt
        {
            get
            {
                return Locale.GetString(118);
            }
        }

        public string ScreenBoundsTxt
        {
            get
            {
                return Locale.GetString(119);
            }
        }

        public string ScreenWorkingAreaTxt
        {
            get
            {
                return Locale.GetString(120);
            }
        }

        public string OpenFileTxt
        {
            get
            {
                return Locale.GetString(121);
            }
        }

        public string ScreenNameRequiredMsg
        {
            get
            {
                return Locale.GetString(122);
            }
        }

        public string DatabaseIsUpdatedMsg
        {
            get
            {
                return Locale.GetString(123);
            }
        }

        public string ScreenIDMsg
        {
            get
            {
                return Locale.GetString(124);
            }
        }

        public string DoesNotExistMsg
        {
            get
            {
                return Locale.GetString(125);
            }
        }

        public string TaskWasNoImplementedMsg
        {
            get
            {
                return Locale.GetString(126);
            }
        }

        public string CheckIfApplicationAlreadyRunningAndCanHaveMultipleInstancesMsg
        {
            get
            {
                return Locale.GetString(127);
            }
        }

        public string ProcessMsg
        {
            get
            {
                return Locale.GetString(128);
            }
        }

        public string IsNotRunningMsg
        {
            get
            {
                return Locale.GetString(129);
            }
        }

        /// <summary>
        /// Key 130 is followed by 131 in DefaultSizeTxt, keeping the one-per-getter order through
        /// 145.
        /// </summary>
        public string DuplicateDeviceNameMsg
        {
            get
            {
                return Locale.GetString(130);
            }
        }
        public string DefaultSizeTxt
        {
            get
            {
                return Locale.GetString(131);
            }

        }

        public string LanguagesTxt
        {
            get
            {
                return Locale.GetString(132);
            }
        }

        public string LayoutSavedMsg
        {
            get
            {
                return Locale.GetString(133);
            }
        }

        public string PressOkToRefreshProcesses
        {
            get
            {
                return Locale.GetString(134);
            }
        }

        public string CanNotKillProcessMsg
        {
            get
            {
                return Locale.GetString(135);
            }
        }

        public string CollapseTxt
        {
            get
            {
                return Locale.GetString(136);
            }
        }

        public string ExpandTxt
        {
            get
            {
                return Locale.GetString(137);
            }
        }

        public string HideIconInTaskbarTxt
        {
            get
            {
                return Locale.GetString(138);
            }
        }

        public string RegistrationMsg
        {
            get
            {
                return Locale.GetString(139);
            }
        }

        public string ProductRegistrationTxt
        {
            get
            {
                return Locale.GetString(140);
            }
        }

        public string SaveConfigurationFileTxt
        {
            get
            {
                return Locale.GetString(141);
            }
        }

        public string FileWasCreatedSuccessfullyInMsg
        {
            get
            {
                return Locale.GetString(142);
            }
        }

        public string SendFileToSupplierMsg
        {
            get
            {
                return Locale.GetString(143);
            }
        }

        public string LicenseFileDirMsg
        {
            get
            {
                return Locale.GetString(144);
            }
        }

        public string NoOfMonitorsTxt
        {
            get
            {
                return Locale.GetString(145);
            }
        }
        /// <summary>
        /// Reads key 110, the same key as VersionTxt, but without the space and version number. It
        /// is the only getter here that repeats another getter's key, and it does not touch
        /// SoftwareProperties.xml.
        /// </summary>
        public string Version2Txt
        {
            get
            {
                return Locale.GetString(110) ;
            }
        }

        /// <summary>
        /// Keys resume at 146 after the repeat of 110 above, continuing one per getter through 247.
        /// </summary>
        public string FirstNameTxt
        {
            get
            {
                return Locale.GetString(146) ;
            }
        }

        public string LastNameTxt
        {
            get
            {
                return Locale.GetString(147) ;
            }
        }

        public string BusinessNameTxt
        {
            get
            {
                return Locale.GetString(148) ;
            }
        }

        public string EmailTxt
        {
            get
            {
                return Locale.GetString(149) ;
            }
        }

        public string TelNoTxt
        {
            get
            {
                return Locale.GetString(150) ;
            }
        }

        public string TypeOfLicenseTxt
        {
            get
            {
                return Locale.GetString(151) ;
            }
        }

        public string CurrentLicenseInfoTxt
        {
            get
            {
                return Locale.GetString(152) ;
            }
        }

        public string CreateLicenseRequestTxt
        {
            get
            {
                return Locale.GetString(153) ;
            }
        }

        public string LicenseRequestTxt
        {
            get
            {
                return Locale.GetString(154) ;
            }
        }
       
        public string EnterFirstNameMsg
        {
            get
            {
                return Locale.GetString(155) ;
            }
        }

        public string EnterLastNameMsg
        {
            get
            {
                return Locale.GetString(156) ;
            }
        }

        public string EnterYourEmailMsg
        {
            get
            {
                return Locale.GetString(157) ;
            }
        }

        public string EnterYourTelNumberMsg
        {
            get
            {
                return Locale.GetString(158) ;
            }
        }

        public string YouHaveTriaVersionOfLicenseMsg
        {
            get
            {
                return Locale.GetString(159) ;
            }
        }

        public string YourLicenseIsPermanentMsg
        {
            get
            {
                return Locale.GetString(160) ;
            }
        }

        public string YourLicenseIsUptoMsg
        {
            get
            {
                return Locale.GetString(161) ;
            }
        }

        public string YearlyTxt
        {
            get
            {
                return Locale.GetString(162) ;
            }
        }

        public string PermanentTxt
        {
            get
            {
                return Locale.GetString(163) ;
            }
        }

        public string AdvancedOptionsTxt
        {
            get
            {
                return Locale.GetString(164) ;
            }
        }

        public string ToSaveChangesMsg
        {
            get
            {
                return Locale.GetString(165) ;
            }
        }

        public string LicensedToMsg
        {
            get
            {
                return Locale.GetString(166) ;
            }
        }

        public string NoOfExtendedMonitorsMsg
        {
            get
            {
                return Locale.GetString(167) ;
            }
        }

        public string ExpirationDateMsg
        {
            get
            {
                return Locale.GetString(168) ;
            }
        }

        public string YourLicenseHasExpiredMsg
        {
            get
            {
                return Locale.GetString(169) ;
            }
        }

        public string ThereIsNoLicenseMsg
        {
            get
            {
                return Locale.GetString(170) ;
            }
        }

        public string LicenseFileDirectoryTxt
        {
            get
            {
                return Locale.GetString(171) ;
            }
        }

        public string EvaluationMsg
        {
            get
            {
                return Locale.GetString(172) ;
            }
        }

        public string YouCurrentlyHaveMsg
        {
            get
            {
                return Locale.GetString(173) ;
            }
        }

        public string DaysLeftBeforeLicenseExpiresMsg
        {
            get
            {
                return Locale.GetString(174) ;
            }
        }

        public string TheLicenseIsNotValidMsg
        {
            get
            {
                return Locale.GetString(175) ;
            }
        }

        /// <summary>
        /// Reads key 176. The Edit getter near the end reads key 347, so the two return whatever is
        /// stored under different keys.
        /// </summary>
        public string EditTxt
        {
            get
            {
                return Locale.GetString(176) ;
            }
        }

        public string SetToPersistenceModeTxt
        {
            get
            {
                return Locale.GetString(177) ;
            }
        }

        public string ProcessNotRunningPressOkToRefreshMsg
        {
            get
            {
                return Locale.GetString(178) ;
            }
        }

        public string SchedulerTxt
        {
            get
            {
                return Locale.GetString(179) ;
            }
        }

        public string EnableSchedulerTxt
        {
            get
            {
                return Locale.GetString(180) ;
            }
        }

        public string FirstlySaveApplicationInDBMsg
        {
            get
            {
                return Locale.GetString(181) ;
            }
        }

        public string PlayTxt
        {
            get
            {
                return Locale.GetString(182) ;
            }
        }

        public string StopTxt
        {
            get
            {
                return Locale.GetString(183) ;
            }
        }

        /// <summary>
        /// Reads key 184, a different key from SelectedScreenTxt (107).
        /// </summary>
        public string SelectedScreenLbl
        {
            get
            {
                return Locale.GetString(184) ;
            }
        }

        public string HHLbl
        {
            get
            {
                return Locale.GetString(185) ;
            }
        }

        public string MMLbl
        {
            get
            {
                return Locale.GetString(186) ;
            }
        }

        public string ThereAreNoEnableSchedulerMsg
        {
            get
            {
                return Locale.GetString(187) ;
            }
        }

        public string PleaseEnableNetworkCardInOrderToContinueMsg
        {
            get
            {
                return Locale.GetString(188) ;
            }
        }

        public string ApplyTxt
        {
            get
            {
                return Locale.GetString(189) ;
            }
        }

        public string PlaylistSettingsTxt
        {
            get
            {
                return Locale.GetString(190) ;
            }
        }

        /// <summary>
        /// Keys 191, 192 and 193 are consecutive but are read by three separate getters, so a
        /// caller that shows all three makes three lookups.
        /// </summary>
        public string SchedulerPlaylistExplanationPart1Txt
        {
            get
            {
                return Locale.GetString(191) ;
            }
        }

        public string SchedulerPlaylistExplanationPart2Txt
        {
            get
            {
                return Locale.GetString(192) ;
            }
        }

        public string SchedulerPlaylistExplanationPart3Txt
        {
            get
            {
                return Locale.GetString(193) ;
            }
        }

        public string ApplicationHasNotBeenSentMsg
        {
            get
            {
                return Locale.GetString(194) ;
            }
        }

        public string WithPIDMsg
        {
            get
            {
                return Locale.GetString(195) ;
            }
        }

        public string SingleAppSchedulerIsRunningOnScreenMsg
        {
            get
            {
                return Locale.GetString(196) ;
            }
        }

        public string DoYouWantToStopSchedulerAndContinueMsg
        {
            get
            {
                return Locale.GetString(197) ;
            }
        }

        public string WrongInputDataMsg
        {
            get
            {
                return Locale.GetString(198) ;
            }
        }

        public string PlaylistAppSchedulerIsRunningOnScreenMsg
        {
            get
            {
                return Locale.GetString(199) ;
            }
        }

        /// <summary>
        /// Reads key 200. The Calendar getter further down reads key 261, and UseCalander reads
        /// 304.
        /// </summary>
        public string CalendarTxt
        {
            get
            {
                return Locale.GetString(200);
            }
        }

        public string CloseTxt
        {
            get
            {
                return Locale.GetString(201);
            }
        }

        public string NewTaskTxt
        {
            get
            {
                return Locale.GetString(202);
            }
        }

        public string DailyTxt
        {
            get
            {
                return Locale.GetString(203);
            }
        }

        public string WeeklyTxt
        {
            get
            {
                return Locale.GetString(204);
            }
        }

        public string MonthlyTxt
        {
            get
            {
                return Locale.GetString(205);
            }
        }

        public string SingleApplicationSchedulerTxt
        {
            get
            {
                return Locale.GetString(206);
            }
        }

        public string EventOccursTxt
        {
            get
            {
                return Locale.GetString(207);
            }
        }

        public string EveryDayTxt
        {
            get
            {
                return Locale.GetString(208);
            }
        }

        public string SelectedDaysTxt
        {
            get
            {
                return Locale.GetString(209);
            }
        }

        public string DateRangeTxt
        {
            get
            {
                return Locale.GetString(210);
            }
        }

        public string EventDurationTxt
        {
            get
            {
                return Locale.GetString(211);
            }
        }

        public string AllDayTxt
        {
            get
            {
                return Locale.GetString(212);
            }
        }

        public string SpecificTimeTxt
        {
            get
            {
                return Locale.GetString(213);
            }
        }

        public string DurationTxt
        {
            get
            {
                return Locale.GetString(214);
            }
        }

        public string ExactTimeTxt
        {
            get
            {
                return Locale.GetString(215);
            }
        }

        public string StartTimeTxt
        {
            get
            {
                return Locale.GetString(216);
            }
        }

        public string EndTimeTxt
        {
            get
            {
                return Locale.GetString(217);
            }
        }

        /// <summary>
        /// The full day names use keys 218 to 224, Sunday first. The short forms SunTxt to SatTxt
        /// use 233 to 239 in the same day order, so a day's short key is its full key plus 15. For
        /// example, Wednesday is 221 and 236.
        /// </summary>
        public string SundayTxt
        {
            get
            {
                return Locale.GetString(218);
            }
        }

        public string MondayTxt
        {
            get
            {
                return Locale.GetString(219);
            }
        }

        public string TuesdayTxt
        {
            get
            {
                return Locale.GetString(220);
            }
        }

        public string WednesdayTxt
        {
            get
            {
                return Locale.GetString(221);
            }
        }

        public string ThursdayTxt
        {
            get
            {
                return Locale.GetString(222);
            }
        }

        public string FridayTxt
        {
            get
            {
                return Locale.GetString(223);
            }
        }

        public string SaturdayTxt
        {
            get
            {
                return Locale.GetString(224);
            }
        }

        public string StartTxt
        {
            get
            {
                return Locale.GetString(225);
            }
        }

        public string EndTxt
        {
            get
            {
                return Locale.GetString(226);
            }
        }

        public string EnablePlaylistTxt
        {
            get
            {
                return Locale.GetString(227);
            }
        }

        public string EnableCalendarTxt
        {
            get
            {
                return Locale.GetString(228);
            }
        }

        public string KillOldProcessAfterNewProcessIsOpenedTxt
        {
            get
            {
                return Locale.GetString(229);
            }
        }

        public string OverridePlaylistSettingsTxt
        {
            get
            {
                return Locale.GetString(230);
            }
        }

        public string NewTxt
        {
            get
            {
                return Locale.GetString(231);
            }
        }

        public string AddTaskTxt
        {
            get
            {
                return Locale.GetString(232);
            }
        }

        /// <summary>
        /// Key 233 starts the short day names, offset by 15 from the full names that begin at 218.
        /// </summary>
        public string SunTxt
        {
            get
            {
                return Locale.GetString(233);
            }
        }

        public string MonTxt
        {
            get
            {
                return Locale.GetString(234);
            }
        }

        public string TueTxt
        {
            get
            {
                return Locale.GetString(235);
            }
        }

        public string WedTxt
        {
            get
            {
                return Locale.GetString(236);
            }
        }

        public string ThuTxt
        {
            get
            {
                return Locale.GetString(237);
            }
        }

        public string FriTxt
        {
            get
            {
                return Locale.GetString(238);
            }
        }

        public string SatTxt
        {
            get
            {
                return Locale.GetString(239);
            }
        }

        public string YouNeedToSelectDayMsg
        {
            get
            {
                return Locale.GetString(240);
            }
        }

        public string TaskWasNotCreatedMsg
        {
            get
            {
                return Locale.GetString(241);
            }
        }

        public string OperationWillDeleteSelectedProcessesFromDBMsg
        {
            get
            {
                return Locale.GetString(242);
            }
        }

        public string DeleteSelectedProcessesMsg
        {
            get
            {
                return Locale.GetString(243);
            }
        }

        public string RefreshWillStopPlaylistMsg
        {
            get
            {
                return Locale.GetString(244);
            }
        }

        public string YouWillNeedActivateThemAgainMsg
        {
            get
            {
                return Locale.GetString(245);
            }
        }

        public string SaveAndSendTxt
        {
            get
            {
                return Locale.GetString(246);
            }
        }

        public string RefreshWillStopPlaylistCalendarMsg
        {
            get
            {
                return Locale.GetString(247);
            }
        }
        /// <summary>
        /// From here the names drop the Txt and Msg suffixes used above. Keys go on rising, from
        /// 248 to 255 across these getters.
        /// </summary>
        public string AddToGroup
        {
            get
            {
                return Locale.GetString(248);
            }
        }

        public string DeleteGroup
        {
            get
            {
                return Locale.GetString(249);
            }
        }
       
        public string RemoveFromGroup
        {
            get
            {
                return Locale.GetString(250);
            }
        }

        public string AddNewGroup
        {
            get
            {
                return Locale.GetString(251);
            }
        }

        public string EditGroups
        {
            get
            {
                return Locale.GetString(252);
            }
        }

        
        public string Monitors
        {
            get
            {
                return Locale.GetString(253);
            }
        }

        public string SelectGroup
        {
            get
            {
                return Locale.GetString(254);
            }
        }

        public string Confirmation
        {
            get
            {
                return Locale.GetString(255);
            }
        }
        /// <summary>
        /// Reads key 257 and skips 256, which ListOfApplicationsForGroupTxt near the top reads.
        /// </summary>
        public string GroupNameExist
        {
            get
            {
                return Locale.GetString(257);
            }
        }

        public string StartOptions
        {
            get
            {
                return Locale.GetString(258);
            }
        }

        /// <summary>
        /// Keys run backwards over the next four getters: SendAll 262, Calendar 261, SimplePlaylist
        /// 260, None 259. A new getter placed in this block cannot take its key from declaration
        /// order.
        /// </summary>
        public string SendAll
        {
            get
            {
                return Locale.GetString(262);
            }
        }

        /// <summary>
        /// Reads key 261, a different key from CalendarTxt (200).
        /// </summary>
        public string Calendar
        {
            get
            {
                return Locale.GetString(261);
            }
        }

        public string SimplePlaylist
        {
            get
            {
                return Locale.GetString(260);
            }
        }

        /// <summary>
        /// Reads key 259, the lowest of the reversed block, even though it is declared last in it.
        /// </summary>
        public string None
        {
            get
            {
                return Locale.GetString(259);
            }
        }

        /// <summary>
        /// Order resumes after the reversed block, with 263 here and 264 in StartOptionsFormDesc.
        /// </summary>
        public string SendAllSimplePlaylist
        {
            get
            {
                return Locale.GetString(263);
            }
        }

        public string StartOptionsFormDesc
        {
            get
            {
                return Locale.GetString(264);
            }
        }

        /// <summary>
        /// Keys 282, 283 and 284 appear here, ahead of 265 to 281, which the getters from
        /// IdentifyScreen onward read in rising order.
        /// </summary>
        public string ScreenColorDialogText
        {
            get
            {
                return Locale.GetString(282);
            }
        }

        public string colorIndicatorsText
        {
            get
            {
                return Locale.GetString(283);
            }
        }

        public string colorIndicatorsEnableDisableText
        {
            get
            {
                return Locale.GetString(284);
            }
        }

        /// <summary>
        /// The sequence picks up at 265 after the jump to 282 to 284 above, and rises by one per
        /// getter through 281.
        /// </summary>
        public string IdentifyScreen
        {
            get
            {
                return Locale.GetString(265);
            }
        }

        public string StopIdentifyScreen
        {
            get
            {
                return Locale.GetString(266);
            }
        }

        public string IdentifyAllscreens
        {
            get
            {
                return Locale.GetString(267);
            }
        }

        public string StopIdentifyAllscreens
        {
            get
            {
                return Locale.GetString(268);
            }
        }

        public string Checkforupdates
        {
            get
            {
                return Locale.GetString(269);
            }
        }

        public string Checkingforupdates
        {
            get
            {
                return Locale.GetString(270);
            }
        }

        public string AutoUpdate
        {
            get
            {
                return Locale.GetString(271);
            }
        }

        public string DownloadUpgradePackage
        {
            get
            {
                return Locale.GetString(272);
            }
        }

        public string SelectWindowState
        {
            get
            {
                return Locale.GetString(273);
            }
        }

        public string Regular
        {
            get
            {
                return Locale.GetString(274);
            }
        }

        public string Maxsimized
        {
            get
            {
                return Locale.GetString(275);
            }
        }

        public string NoSchedule
        {
            get
            {
                return Locale.GetString(276);
            }
        }

        public string SchedulerSettings
        {
            get
            {
                return Locale.GetString(277);
            }
        }

        public string ApplicationsInterval
        {
            get
            {
                return Locale.GetString(278);
            }
        }

        public string SaveAndClose
        {
            get
            {
                return Locale.GetString(279);
            }
        }

        public string StopSchedulerAndContinueToGroupsMsg
        {
            get
            {
                return Locale.GetString(280);
            }
        }

        /// <summary>
        /// Key 281 ends the 265 to 281 run. The next getter reads 285, continuing after the 282 to
        /// 284 block placed earlier.
        /// </summary>
        public string NotAutomaticSchedulerMustHaveAtLeastOneRunningApp
        {
            get
            {
                return Locale.GetString(281);
            }
        }
        /// <summary>
        /// Reads key 285, carrying on from the 282 to 284 getters declared further up rather than
        /// from its neighbour's 281.
        /// </summary>
        public string StopSchedulerAndContinueToEnableDisableColorsMsg
        {
            get
            {
                return Locale.GetString(285);
            }
        }

        /// <summary>
        /// Reads key 286 and rises by one per getter through 315, in OsBaseDeviceLimit.
        /// </summary>
        public string StartStopIdentifyallScreens
        {
            get 
	        {
                return Locale.GetString(286); 
	        }
            
        }

        public string StopDuplication
        {
            get
            {
                return Locale.GetString(287);
            }
        }

        public string GenerateReportPackage
        {
            get
            {
                return Locale.GetString(288);
            }
        }

        public string NewVersionFound
        {
            get
            {
                return Locale.GetString(289);
            }
        }

        public string VersionIsUpToDate
        {
            get
            {
                return Locale.GetString(290);
            }
        }

        public string FailedCloseForUpdate
        {
            get
            {
                return Locale.GetString(291);
            }
        }

        public string CanotUpdateWhileAppOpen
        {
            get
            {
                return Locale.GetString(292);
            }
        }



        public string IfToCloseProgram
        {
            get
            {
                return Locale.GetString(293);
            }
        }

        public string PleaseCloseMAW
        {
            get 
	        {
                return Locale.GetString(294);
	        }
        }

        public string AppIsCurrentlyRunning
        {
            get 
	        {
                return Locale.GetString(295);
	        }
        }

        public string CouldNotConnectToServer
        {
            get 
	        {
                return Locale.GetString(296);
	        }
        }

        public string CouldNotExportData
        {
            get 
	        {
                return Locale.GetString(297);
	        }
        }

        public string CouldnotclearTempfolder
        {
            get
            {
                return Locale.GetString(298);
            }
        }

        public string couldeNotUpdateTheseFiles
        {
            get
            {
                return Locale.GetString(299);
            }
        }

        /// <summary>
        /// Each of these getters makes a fresh GetString call on every read, like the rest of the
        /// class. The caller decides whether to keep the returned text.
        /// </summary>
        public string Pleasewait
        {
            get
            {
                return Locale.GetString(300);
            }
        }

        public string InstalationCurropt
        {
            get
            {
                return Locale.GetString(301);
            }
        }

        public string Showscheduleroptions
        {
            get
            {
                return Locale.GetString(302);
            }
        }

        public string UsePlaylist
        {
            get
            {
                return Locale.GetString(303);
            }
        }

        public string UseCalander
        {
            get
            {
                return Locale.GetString(304);
            }
        }

        /// <summary>
        /// Reads key 305. It is a different member from FullPathTxt (51), because the names differ
        /// in letter case.
        /// </summary>
        public string fullPathTxt
        {
            get
            {
                return Locale.GetString(305);
            }
        }
        /// <summary>
        /// Reads key 306. StartOptions, with the trailing s, reads 258.
        /// </summary>
        public string StartOption
        {
            get
            {
                return Locale.GetString(306);
            }
        }

        public string ShowHideLabels
        {
            get
            {
                return Locale.GetString(307);
            }
        }

        public string OsBaseDragAndDrop
        {
            get
            {
                return Locale.GetString(308);
            }
        }

        public string OsBaseExMode
        {
            get
            {
                return Locale.GetString(309);
            }
        }

        public string OsBaseMirrorMode
        {
            get
            {
                return Locale.GetString(310);
            }
        } 

        public string OsBaseWallMode
        {
            get
            {
                return Locale.GetString(311);
            }
        }

        public string OsBaseExModeDesc
        {
            get
            {
                return Locale.GetString(312);
            }
        }

        public string OsBaseMirrorModeDesc
        {
            get
            {
                return Locale.GetString(313);
            }
        }

        public string OsBaseWallModeDesc
        {
            get
            {
                return Locale.GetString(314);
            }
        }

        /// <summary>
        /// Key 315 is the last of the run. No getter reads 316, and OsBaseIDeleteGroup below reads
        /// 317.
        /// </summary>
        public string OsBaseDeviceLimit
        {
            get
            {
                return Locale.GetString(315);
            }
        }

        /// <summary>
        /// Reads key 317, one past the unread 316, and the run continues to 330 in BezelCorrection.
        /// </summary>
        public string OsBaseIDeleteGroup
        {
            get
            {
                return Locale.GetString(317);
            }
        }

        public string DisplaysConfiguration
        {
            get
            {
                return Locale.GetString(318);
            }
        }

        public string DisplayConfigurationTool
        {
            get
            {
                return Locale.GetString(319);
            }
        }

        public string SetQuality
        {
            get
            {
                return Locale.GetString(320);
            }
        }

        public string AddProfile
        {
            get
            {
                return Locale.GetString(321);
            }
        }

        public string LoadProfile
        {
            get
            {
                return Locale.GetString(322);
            }
        }

        public string DeleteProfile
        {
            get
            {
                return Locale.GetString(323);
            }
        }

        public string Group
        {
            get
            {
                return Locale.GetString(324);
            }
        }

        public string Rows
        {
            get

            {
                return Locale.GetString(325);
            }
        }

        public string Columns
        {
            get
            {
                return Locale.GetString(326);
            }
        }

        public string ResolutionPerScreen
        {
            get
            {
                return Locale.GetString(327);
            }
        }

        /// <summary>
        /// Reads key 328, and the getter h below reads the next key, 329.
        /// </summary>
        public string w
        {
            get
            {
                return Locale.GetString(328);
            }
        }

        /// <summary>
        /// Reads key 329, one past the w getter above.
        /// </summary>
        public string h
        {
            get
            {
                return Locale.GetString(329);
            }
        }

        public string BezelCorrection
        {
            get
            {
                return Locale.GetString(330);
            }
        }

        /// <summary>
        /// Reads key 333. Keys 331 and 332 between BezelCorrection and this getter are not read by
        /// any getter.
        /// </summary>
        public string Reset
        {
            get
            {
                return Locale.GetString(333);
            }
        }

        /// <summary>
        /// The sequence continues from 334 one per getter through 354 in DeletedSuccessfully.
        /// </summary>
        public string SaveProfile
        {
            get
            {
                return Locale.GetString(334);
            }
        }


        public string EnterProfileName
        {
            get
            {
                return Locale.GetString(335);
            }
        }

        public string ProfileNameNotSpecified
        {
            get
            {
                return Locale.GetString(336);
            }
        }

        public string AreYouSureYouWantToDelete
        {
            get
            {
                return Locale.GetString(337);
            }
        }

        public string ProfileLengthUpTo20Chars
        {
            get
            {
                return Locale.GetString(338);
            }
        }

        public string Required
        {
            get
            {
                return Locale.GetString(339);
            }
        }

        public string FunctionSelection
        {
            get
            {
                return Locale.GetString(340);
            }
        }
      
        public string ContentMirroring
        {
            get
            {
                return Locale.GetString(341);
            }
        }

        public string MirrorContentFromOneMonitorsToAllOtherScreensInTheGroup
        {
            get
            {
                return Locale.GetString(342);
            }
        }

        public string VideoWall
        {
            get
            {
                return Locale.GetString(343);
            }
        }
      
       
        public string SpanAnyApplication
        {
            get
            {
                return Locale.GetString(344);
            }
        }

        /// <summary>
        /// Reads key 345, separate from NameTxt (42) and Name_Txt (115).
        /// </summary>
        public string Name
        {
            get
            {
                return Locale.GetString(345);
            }
        }

        public string NoGroups
        {
            get
            {
                return Locale.GetString(346);
            }
        }

        /// <summary>
        /// Reads key 347, separate from EditTxt (176).
        /// </summary>
        public string Edit
        {
            get
            {
                return Locale.GetString(347);
            }
        }

        public string TimeLeft
        {
            get
            {
                return Locale.GetString(348);
            }
        }

        public string YouShouldApplyChanges
        {
            get
            {
                return Locale.GetString(349);
            }
        }

        public string MustRunAsAdministrator
        {
            get
            {
                return Locale.GetString(350);
            }
        }

        public string Rotate180
        {
            get
            {
                return Locale.GetString(351);
            }
        }

        public string ApplyingNewSettings
        {
            get
            {
                return Locale.GetString(352);
            }
        }

        public string OpenInFullScreen
        {
            get 
	        {
                return Locale.GetString(353); 
	        }
        }

        /// <summary>
        /// Reads key 354, the highest key any getter in this class uses, so a new string getter
        /// would take a key above it or one of the unread keys.
        /// </summary>
        public string DeletedSuccessfully
        {
            get
            {
                return Locale.GetString(354); ;
            }
        }
    }
}
