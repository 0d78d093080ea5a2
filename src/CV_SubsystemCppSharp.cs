/*
 * Assigns each SSID constant a number from 1 to 149 with a display string, and packs such a number
 * into the upper bits of a 32-bit uint so that a caller's low-order value can be ORed in beneath
 * it. Numbers up to XMLMediaManager_SSID (127) fill the top byte. Larger ones are shifted left by
 * 18 with bit 17 (0x00020000) set as a marker, and CV_SSID_SHIFT and CV_SSID_UNSHIFT must agree on
 * that marker. Each *_ID field is computed once by CV_SSID_SHIFT when the type initializes, and
 * each *_MASK method ORs its argument with one of those fields. CV_SSID_UNSHIFT, CV_GETID and
 * CV_CHECKID read the number back out of a packed value, while CV_UNMASKID keeps its low 15 bits.
 * Every member is const or static, so callers use the type without an instance.
 */
namespace EvExternalCppSharp
{
    /// <summary>
    /// Static initializers run in textual order. CV_SSID_SHIFT reads only const fields, which are
    /// fixed at compile time, so the order of the *_ID initializers among themselves and relative
    /// to the method does not change their values.
    /// </summary>
    public class CV_SubsystemCppSharp
    {
        /// <summary>
        /// Mask for the one-byte form in CV_SSID_UNSHIFT. After a shift right by 24 the number
        /// comes from the top byte, giving 0 to 255, although CV_SSID_SHIFT produces this form only
        /// for 0 to 127.
        /// </summary>
        public const byte CV_SSID_SSID_1Byte = 0xFF;
        /// <summary>
        /// Mask for the flagged form in CV_SSID_UNSHIFT, and the argument behind CV_SSID_ID.
        /// Passing 0xFFFF through CV_SSID_SHIFT gives 0xFFFF &lt;&lt; 18, which truncates to
        /// 0xFFFC0000 in 32 bits, then ORs in 0x00020000 for 0xFFFE0000. Unpacking that yields
        /// 16383, not 0xFFFF, because only 14 bits sit from bit 18 upward.
        /// </summary>
        public const ushort CV_SSID_SSID_2Byte = 0xFFFF;
        /// <summary>
        /// Shift for numbers up to 127. They occupy bits 24 to 30, so the highest, 127, becomes
        /// 0x7F000000. Bit 31 stays clear in this form, and bits 0 to 23 are left for the low-order
        /// value.
        /// </summary>
        public const byte CV_SSID_BITPOS_24 = 24;
        public const byte CV_SSID_BITPOS_16 = 16;
        /// <summary>
        /// Shift for numbers above 127. Bits 18 to 31 give 14 bits, so this form holds 128 to
        /// 16383. A larger number loses its high bits in the uint shift: for example 16384 &lt;&lt;
        /// 18 wraps to 0, the packed result is just 0x00020000, and that unpacks to 0.
        /// </summary>
        public const byte CV_SSID_BITPOS_18 = 18;
        /// <summary>
        /// Covers bits 17 to 31, which are the flagged form's number plus its marker bit. It equals
        /// the value computed for CV_SSID_ID, 0xFFFE0000.
        /// </summary>
        public const uint CV_SUBSYSID_MASK = 0xFFFE0000;
        /// <summary>
        /// Complement of CV_SUBSYSID_MASK: the 17 low bits, 0 to 0x1FFFF, that the flagged form
        /// leaves for the low-order value.
        /// </summary>
        public const uint CV_SUBSYSID_UNMASK = 0x0001FFFF;
        /// <summary>
        /// CV_UNMASKID keeps only these 15 bits. A low-order value above 0x7FFF therefore comes
        /// back without its higher bits, even though either packed form has room for them.
        /// </summary>
        public const uint CV_SSID_SSID = 0x00007FFF;
        /// <summary>
        /// Each *_SSID_NAME string in this class is well under this length.
        /// </summary>
        public const uint CV_MAX_SSID_NAME_SIZ = 40;
        public const string CV_DELETED_SUBSYSTEM_NAME = "Deleted Subsystem";


/// <summary>
/// Each *_SSID number below is followed by its *_SSID_NAME display string, and each has a matching
/// *_ID field and *_MASK method further down. Where a new number falls relative to
/// XMLMediaManager_SSID (127) decides which packed layout CV_SSID_SHIFT gives it.
/// </summary>
public const uint CSL_SSID = 1;
public const string CSL_SSID_NAME = "CommServe License Manager";
public const uint GS_SSID = 2;
public const string GS_SSID_NAME = "General";
public const uint CVD_SSID = 3;
public const string CVD_SSID_NAME = "Galaxy Communications Service";
public const uint SIM_SSID = 4;
public const string SIM_SSID_NAME = "Software Installation Manager";
public const uint EV_SSID = 5;
public const string EV_SSID_NAME = "Event Manager";
public const uint FSBCLASS_SSID = 6;
public const string FSBCLASS_SSID_NAME = "Backup iDataAgent";
public const uint FSB_SSID = 7;
public const string FSB_SSID_NAME = "File System Backup iDataAgent";
public const uint GUI_SSID = 8;
public const string GUI_SSID_NAME = "StorageManager Server";
public const uint CVS_SSID = 9;
public const string CVS_SSID_NAME = "Network Module";
/// <summary>
/// DM_SSID and CVDATAPIPE_SSID share the value 10 and the same display string. As a result DM_ID
/// equals CVDATAPIPE_ID (0x0A000000), and CV_CHECKID cannot tell a DM_MASK result from a
/// CVDATAPIPE_MASK result.
/// </summary>
public const uint DM_SSID = 10;
public const string DM_SSID_NAME = "DataPipe";
public const uint CVDATAPIPE_SSID = 10;
public const string CVDATAPIPE_SSID_NAME = "DataPipe";
public const uint DA_SSID = 11;
public const string DA_SSID_NAME = "Drive Control Module";
public const uint LCP_SSID = 12;
public const string LCP_SSID_NAME = "Library Control Module";
public const uint CVA_SSID = 13;
public const string CVA_SSID_NAME = "Data Set Manager";
public const uint FSI_SSID = 14;
public const string FSI_SSID_NAME = "Index Manager";
public const uint EMS_SSID = 15;
public const string EMS_SSID_NAME = "Event Manager Server";
public const uint EMC_SSID = 16;
public const string EMC_SSID_NAME = "Event Manager Client";
public const uint IFIND_SSID = 17;
public const string IFIND_SSID_NAME = "Scan Module";
public const uint ORACLE_SSID = 18;
public const string ORACLE_SSID_NAME = "Oracle iDataAgent";
public const uint JOBMGR_SSID = 19;
public const string JOBMGR_SSID_NAME = "Galaxy Job Manager Service";
public const uint PI_SSID = 20;
public const string PI_SSID_NAME = "Platform Information Module";
public const uint CVSS_SSID = 21;
public const string CVSS_SSID_NAME = "Connection Manager";
public const uint DB_SSID = 22;
public const string DB_SSID_NAME = "Galaxy Meta-Data Database";
public const uint FCL_SSID = 23;
public const string FCL_SSID_NAME = "Restore iDataAgent";
public const uint FSR_SSID = 24;
public const string FSR_SSID_NAME = "File System Restore iDataAgent";
public const uint CVMD_SSID = 25;
public const string CVMD_SSID_NAME = "Galaxy Media Management Service";
public const uint APPMGR_SSID = 26;
public const string APPMGR_SSID_NAME = "Application Manager";
public const uint MSER_SSID = 27;
public const string MSER_SSID_NAME = "MS Exchange Restore iDataAgent";
public const uint MSEB_SSID = 28;
public const string MSEB_SSID_NAME = "MS Exchange Backup iDataAgent";
public const uint CVIM_SSID = 29;
public const string CVIM_SSID_NAME = "Install Manager";
public const uint MSSQL_SSID = 30;
public const string MSSQL_SSID_NAME = "MS SQL iDataAgent";
public const uint MLM_SSID = 31;
public const string MLM_SSID_NAME = "Media Library Manager";
public const uint MEDIAMGR_SSID = 32;
public const string MEDIAMGR_SSID_NAME = "Media Manager";
public const uint MSEDR_SSID = 33;
public const string MSEDR_SSID_NAME = "MS Exchange DB Restore";
public const uint DR_SSID = 34;
public const string DR_SSID_NAME = "CommServeDR";
public const uint GUIMSG_SSID = 35;
public const string GUIMSG_SSID_NAME = "GUI Messages";
public const uint CVMMINST_SSID = 36;
public const string CVMMINST_SSID_NAME = "Library and Drive Configuration";
public const uint SJUKE_SSID = 37;
public const string SJUKE_SSID_NAME = "SoftJuke";
public const uint PASSTHRU_SSID = 38;
public const string PASSTHRU_SSID_NAME = "Pass Thru";
public const uint NDMP_SSID = 39;
public const string NDMP_SSID_NAME = "iDataAgent for NDMP";
public const uint DATAMOVER_SSID = 40;
public const string DATAMOVER_SSID_NAME = "Datamover";
public const uint NCW_SSID = 41;
public const string NCW_SSID_NAME = "NAS Client Wizard";
public const uint LN_SSID = 42;
public const string LN_SSID_NAME = "Lotus Notes";
public const uint SX_SSID = 43;
public const string SX_SSID_NAME = "Symmetrix";
public const uint SDM_SSID = 44;
public const string SDM_SSID_NAME = "Serverless Data Manager";
public const uint INFORMIX_SSID = 45;
public const string INFORMIX_SSID_NAME = "Informix iDataAgent";
public const uint FIRE_SSID = 46;
public const string FIRE_SSID_NAME = "Firewall Port Reservations";
public const uint CVSVC_SSID = 47;
public const string CVSVC_SSID_NAME = "SAN Volume Configuration";
/// <summary>
/// Numbering jumps from 47 to 50, and no constant here has the value 48 or 49. A packed value
/// carrying either number matches none of the *_ID fields.
/// </summary>
public const uint COMMNET_SSID = 50;
public const string COMMNET_SSID_NAME = "Galaxy CommNet Service";
public const uint NASAUTO_SSID = 51;
public const string NASAUTO_SSID_NAME = "NasAutomation";
public const uint APP_MGR_SSID = 52;
public const string APP_MGR_SSID_NAME = "App Mgr";
public const uint REPLICATION_MGR_SSID = 53;
public const string REPLICATION_MGR_SSID_NAME = "Replication Mgr";
public const uint LCDM_SSID = 54;
public const string LCDM_SSID_NAME = "LCDM";
public const uint SNAP_SSID = 55;
public const string SNAP_SSID_NAME = "SNAP";
public const uint REMOTE_COPY_MGR_SSID = 56;
public const string REMOTE_COPY_MGR_SSID_NAME = "Remote CopyMgr";
public const uint REPLICA_SSID = 57;
public const string REPLICA_SSID_NAME = "Replication Client";
public const uint CVEXEC_SSID = 58;
public const string CVEXEC_SSID_NAME = "Remote Exec Client";
public const uint DB2_SSID = 59;
public const string DB2_SSID_NAME = "Db2 iDataAgent";
public const uint REMOTESPUPDATE_SSID = 60;
public const string REMOTESPUPDATE_SSID_NAME = "RemoteSPUpdate";
public const uint REPORT_SSID = 61;
public const string REPORT_SSID_NAME = "Galaxy Report";
/// <summary>
/// MEDIAMGRERRORS_SSID, MEDIAMGRADVISE_SSID and MEDIAMGRSTRINGS_SSID reuse the display string of
/// MEDIAMGR_SSID under different numbers, so a display string cannot be mapped back to a single
/// number. The same holds for the two Archive Manager entries and the SRMReport entries further
/// down.
/// </summary>
public const uint MEDIAMGRERRORS_SSID = 62;
public const string MEDIAMGRERRORS_SSID_NAME = "Media Manager";
public const uint MEDIAMGRADVISE_SSID = 63;
public const string MEDIAMGRADVISE_SSID_NAME = "Media Manager";
public const uint MEDIAMGRSTRINGS_SSID = 64;
public const string MEDIAMGRSTRINGS_SSID_NAME = "Media Manager";
public const uint EVARCHIVEMGR_SSID = 65;
public const string EVARCHIVEMGR_SSID_NAME = "EvArchive Manager";
public const uint EVMEDIAMGR_SSID = 66;
public const string EVMEDIAMGR_SSID_NAME = "EvMedia Manager";
public const uint EVLMS_SSID = 67;
public const string EVLMS_SSID_NAME = "EvLibrary Controler";
public const uint PATCH_SSID = 68;
public const string PATCH_SSID_NAME = "Patch";
public const uint CV_CONTENT_IDX_SSID = 69;
public const string CV_CONTENT_IDX_SSID_NAME = "Content Indexing";
public const uint IMAGELEVEL_SSID = 70;
public const string IMAGELEVEL_SSID_NAME = "Image Level IDA";
public const uint SYBASE_SSID = 71;
public const string SYBASE_SSID_NAME = "Sybase iDataAgent";
public const uint COMMON_SSID = 72;
public const string COMMON_SSID_NAME = "Common EventMessages";
public const uint SCHEDULAR_SSID = 73;
public const string SCHEDULAR_SSID_NAME = "Schedule Messages";
public const uint ALERT_SSID = 74;
public const string ALERT_SSID_NAME = "Alert Messages";
public const uint DATA_MIGRATOR_SSID = 75;
public const string DATA_MIGRATOR_SSID_NAME = "DataMigrator Messages";
public const uint FLR_CLIENT_API_SSID = 76;
public const string FLR_CLIENT_API_SSID_NAME = "File Replication Messages";
public const uint ONETOUCH_SSID = 77;
public const string ONETOUCH_SSID_NAME = "1-Touch Messages";
public const uint DC_CLIENT_API_SSID = 78;
public const string DC_CLIENT_API_SSID_NAME = "Data Classifier Client";
public const uint SIDB_SSID = 79;
public const string SIDB_SSID_NAME = "SIDB Messages";
public const uint ARMGRERRORS_SSID = 80;
public const string ARMGRERRORS_SSID_NAME = "Archive Manager";
public const uint ARMGRADVICE_SSID = 81;
public const string ARMGRADVICE_SSID_NAME = "Archive Manager";
public const uint SDT_SSID = 82;
public const string SDT_SSID_NAME = "SDT Pipeline";
public const uint ALERTCOMMENTS_SSID = 83;
public const string ALERTCOMMENTS_SSID_NAME = "Alert Comment Messages";
public const uint GUIAUDIT_OPS_SSID = 84;
public const string GUIAUDIT_OPS_SSID_NAME = "Gui Audit Operations";
public const uint GUIAUDIT_PARAMS_SSID = 85;
public const string GUIAUDIT_PARAMS_SSID_NAME = "Gui Audit Parameters";
public const uint SRM_LOCALE_SSID = 86;
public const string SRM_LOCALE_SSID_NAME = "SRM";
public const uint MYSQL_SSID = 87;
public const string MYSQL_SSID_NAME = "MySql iDataAgent";
public const uint SRMREPORT_LOCALE_SSID = 88;
public const string SRMREPORT_LOCALE_SSID_NAME = "SRMReport";
public const uint SRM_ERROR_LOCALE_SSID = 89;
public const string SRM_ERROR_LOCALE_SSID_NAME = "SRMError";
public const uint SRM_ADVICE_LOCALE_SSID = 90;
public const string SRM_ADVICE_LOCALE_SSID_NAME = "SRMReport";
public const uint VSB_LOCALE_SSID = 91;
public const string VSB_LOCALE_SSID_NAME = "Virtual Server Backup";
public const uint OFFLINEADMINING_LOCALE_SSID = 92;
public const string OFFLINEADMINING_LOCALE_SSID_NAME = "Offline AD Mining";
public const uint CV_INSTALL_SSID = 93;
public const string CV_INSTALL_SSID_NAME = "GALLANIX Install Manager";
public const uint POSTGRESQL_SSID = 94;
public const string POSTGRESQL_SSID_NAME = "PostgreSql iDataAgent";
public const uint SYBASEIQ_SSID = 95;
public const string SYBASEIQ_SSID_NAME = "SybaseIQ iDataAgent";
public const uint DCTM_SSID = 96;
public const string DCTM_SSID_NAME = "Documentum iDataAgent";
public const uint QNET_SSID = 97;
public const string QNET_SSID_NAME = "QNet";
public const uint CNBROWSER_SSID = 98;
public const string CNBROWSER_SSID_NAME = "CNBrowser";
public const uint CNREGISTRATION_SSID = 99;
public const string CNREGISTRATION_SSID_NAME = "CNRegistration";
public const uint CNLICENSING_SSID = 100;
public const string CNLICENSING_SSID_NAME = "CNLicensing";
public const uint CNSCHEDULER_SSID = 101;
public const string CNSCHEDULER_SSID_NAME = "CNScheduler";
public const uint CNALERT_SSID = 102;
public const string CNALERT_SSID_NAME = "CNAlert";
public const uint CNQSM_SSID = 103;
public const string CNQSM_SSID_NAME = "CNQSM";
public const uint XMLTMMSG_SSID = 104;
public const string XMLTMMSG_SSID_NAME = "XMLTMMSG";
public const uint XMLCvEntities_SSID = 105;
public const string XMLCvEntities_SSID_NAME = "XMLCvEntities";
public const uint CCM_SSID = 106;
public const string CCM_SSID_NAME = "CCM";
public const uint XMLIndexing_SSID = 107;
public const string XMLIndexing_SSID_NAME = "XMLIndexing";
public const uint XMLFDC_SSID = 108;
public const string XMLFDC_SSID_NAME = "XMLFDC";
public const uint XMLCVInstallManager_SSID = 109;
public const string XMLCVInstallManager_SSID_NAME = "XMLCVInstallManager";
public const uint XMLUpdatePatches_SSID = 110;
public const string XMLUpdatePatches_SSID_NAME = "XMLUpdatePatches";
public const uint XMLAnnotation_SSID = 111;
public const string XMLAnnotation_SSID_NAME = "XMLAnnotation";
public const uint XMLBMR_SSID = 112;
public const string XMLBMR_SSID_NAME = "XMLBMR";
public const uint XMLApplicationManager_SSID = 113;
public const string XMLApplicationManager_SSID_NAME = "XMLApplicationManager";
public const uint XMLCNSession_SSID = 114;
public const string XMLCNSession_SSID_NAME = "XMLCNSession";
public const uint XMLCNRegistration_SSID = 115;
public const string XMLCNRegistration_SSID_NAME = "XMLCNRegistration";
public const uint XMLCDR_SSID = 116;
public const string XMLCDR_SSID_NAME = "XMLCDR";
public const uint XMLCVGui_SSID = 117;
public const string XMLCVGui_SSID_NAME = "XMLCVGui";
public const uint XMLCompliance_SSID = 118;
public const string XMLCompliance_SSID_NAME = "XMLCompliance";
public const uint XMLEVGui_SSID = 119;
public const string XMLEVGui_SSID_NAME = "XMLEVGui";
public const uint XMLDM2ContentIndexing_SSID = 120;
public const string XMLDM2ContentIndexing_SSID_NAME = "XMLDM2ContentIndexing";
public const uint XMLDataC_SSID = 121;
public const string XMLDataC_SSID_NAME = "XMLDataC";
public const uint XMLCVSimLicUtils_SSID = 122;
public const string XMLCVSimLicUtils_SSID_NAME = "XMLCVSimLicUtils";
public const uint XMLIda_SSID = 123;
public const string XMLIda_SSID_NAME = "XMLIda";
public const uint XMLGalaxyUtilities_SSID = 124;
public const string XMLGalaxyUtilities_SSID_NAME = "XMLGalaxyUtilities";
public const uint XMLGalaxyOperations_SSID = 125;
public const string XMLGalaxyOperations_SSID_NAME = "XMLGalaxyOperations";
public const uint XMLQSDKLogin_SSID = 126;
public const string XMLQSDKLogin_SSID_NAME = "XMLQSDKLogin";
/// <summary>
/// 127 is the last number packed in the one-byte form, because CV_SSID_SHIFT compares against this
/// constant. Changing its value moves the split for every number and changes the packed value of
/// each *_ID between the old and new bound.
/// </summary>
public const uint XMLMediaManager_SSID = 127;
public const string XMLMediaManager_SSID_NAME = "XMLMediaManager";
/// <summary>
/// 128 is the first number in the flagged form. 128 &lt;&lt; 18 is 0x02000000, and setting bit 17
/// gives XMLLegalHold_ID = 0x02020000.
/// </summary>
public const uint XMLLegalHold_SSID = 128;
public const string XMLLegalHold_SSID_NAME = "XMLLegalHold";
public const uint XMLJobManager_SSID = 129;
public const string XMLJobManager_SSID_NAME = "XMLJobManager";
public const uint XMLSRMLotusNotes_SSID = 130;
public const string XMLSRMLotusNotes_SSID_NAME = "XMLSRMLotusNotes";
public const uint XMLResourceManager_SSID = 131;
public const string XMLResourceManager_SSID_NAME = "XMLResourceManager";
public const uint XMLQSMServer_SSID = 132;
public const string XMLQSMServer_SSID_NAME = "XMLQSMServer";
public const uint XMLQSMGui_SSID = 133;
public const string XMLQSMGui_SSID_NAME = "XMLQSMGui";
public const uint XMLSRMReports_SSID = 134;
public const string XMLSRMReports_SSID_NAME = "XMLSRMReports";
public const uint XMLCommon_SSID = 135;
public const string XMLCommon_SSID_NAME = "XMLCommon";
public const uint XMLVirtualServer_SSID = 136;
public const string XMLVirtualServer_SSID_NAME = "XMLVirtualServer";
public const uint XMLVSSSWProvider_SSID = 137;
public const string XMLVSSSWProvider_SSID_NAME = "XMLVSSSWProvider";
public const uint XMLApp_SSID = 138;
public const string XMLApp_SSID_NAME = "XMLApp";
public const uint XMLdatabrowse_SSID = 139;
public const string XMLdatabrowse_SSID_NAME = "XMLdatabrowser";
public const uint XMLIdxMetadata_SSID = 140;
public const string XMLIdxMetadata_SSID_NAME = "XMLIdxMetadata";
public const uint EDC_SSID = 141;
public const string EDC_SSID_NAME = "External Data Connector";
public const uint SAP_SSID = 142;
public const string SAP_SSID_NAME = "Sap iDataAgent";
public const uint CVIDA_SSID = 143;
public const string CVIDA_SSID_NAME = "IDA Framework";
public const uint WEBREPORT_STRINGS_SSID = 144; 
public const string WEBREPORT_STRINGS_SSID_NAME = "Web Report Strings";
public const uint TDFS_SSID = 145;
public const string TDFS_SSID_NAME = "3DFS Server";
public const uint CVSYNC_PROXY_SSID = 146;
public const string CVSYNC_PROXY_SSID_NAME = "CVSYNC_PROXY1";
public const uint XMLLogMonitoring_SSID = 147;
public const string XMLLogMonitoring_SSID_NAME = "XMLLogMonitoring";
public const uint SECURITY_SSID = 148;
public const string SECURITY_SSID_NAME = "Security";
public const uint XMLSecurity_SSID = 149;
/// <summary>
/// 149, the highest number defined here, packs to 0x02560000: 0x95 &lt;&lt; 18 is 0x02540000, plus
/// the 0x00020000 marker.
/// </summary>
public const string XMLSecurity_SSID_NAME = "XMLSecurity";

        //*** Message IDs ***//

        public static uint CV_SSID_ID = CV_SSID_SHIFT(CV_SSID_SSID_2Byte);

        /// <summary>
        /// 0x01000000, which is number 1 moved into the top byte. The *_ID values are static fields
        /// rather than const, so they cannot appear as switch case labels or attribute arguments;
        /// compare against them with == or through CV_CHECKID.
        /// </summary>
        public static uint CSL_ID = CV_SSID_SHIFT(CSL_SSID);

        /// <summary>
        /// 0x02000000. XMLLegalHold_ID (0x02020000) has the same top byte, so the two differ only
        /// in bit 17, the bit CV_SSID_UNSHIFT tests first.
        /// </summary>
        public static uint GS_ID = CV_SSID_SHIFT(GS_SSID);

        public static uint CVD_ID = CV_SSID_SHIFT(CVD_SSID);

        public static uint SIM_ID = CV_SSID_SHIFT(SIM_SSID);
        
        /// <summary>
        /// 0x05000000, so EV_MASK(42) gives 0x0500002A.
        /// </summary>
        public static uint EV_ID = CV_SSID_SHIFT(EV_SSID);

        public static uint FSBCLASS_ID = CV_SSID_SHIFT(FSBCLASS_SSID);

        public static uint FSB_ID = CV_SSID_SHIFT(FSB_SSID);

        public static uint GUI_ID = CV_SSID_SHIFT(GUI_SSID);

        public static uint CVS_ID = CV_SSID_SHIFT(CVS_SSID);

        public static uint DM_ID = CV_SSID_SHIFT(DM_SSID);

        /// <summary>
        /// Same value as DM_ID, 0x0A000000, since both come from number 10.
        /// </summary>
        public static uint CVDATAPIPE_ID = CV_SSID_SHIFT(CVDATAPIPE_SSID);

        public static uint DA_ID = CV_SSID_SHIFT(DA_SSID);

        public static uint LCP_ID = CV_SSID_SHIFT(LCP_SSID);

        public static uint CVA_ID = CV_SSID_SHIFT(CVA_SSID);

        public static uint FSI_ID = CV_SSID_SHIFT(FSI_SSID);

        public static uint EMS_ID = CV_SSID_SHIFT(EMS_SSID);

        public static uint EMC_ID = CV_SSID_SHIFT(EMC_SSID);

        public static uint IFIND_ID = CV_SSID_SHIFT(IFIND_SSID);

        public static uint ORACLE_ID = CV_SSID_SHIFT(ORACLE_SSID);

        public static uint JOBMGR_ID = CV_SSID_SHIFT(JOBMGR_SSID);

        public static uint PI_ID = CV_SSID_SHIFT(PI_SSID);

        public static uint CVSS_ID = CV_SSID_SHIFT(CVSS_SSID);

        public static uint DB_ID = CV_SSID_SHIFT(DB_SSID);

        public static uint FCL_ID = CV_SSID_SHIFT(FCL_SSID);

        public static uint FSR_ID = CV_SSID_SHIFT(FSR_SSID);

        public static uint CVMD_ID = CV_SSID_SHIFT(CVMD_SSID);

        public static uint APPMGR_ID = CV_SSID_SHIFT(APPMGR_SSID);
        
        public static uint MSER_ID = CV_SSID_SHIFT(MSER_SSID);

        public static uint MSEB_ID = CV_SSID_SHIFT(MSEB_SSID);

        public static uint CVIM_ID = CV_SSID_SHIFT(CVIM_SSID);

        public static uint MSSQL_ID = CV_SSID_SHIFT(MSSQL_SSID);

        public static uint MLM_ID = CV_SSID_SHIFT(MLM_SSID);

        public static uint MEDIAMGR_ID = CV_SSID_SHIFT(MEDIAMGR_SSID);

        public static uint MSEDR_ID = CV_SSID_SHIFT(MSEDR_SSID);

        public static uint DR_ID = CV_SSID_SHIFT(DR_SSID);

        public static uint GUIMSG_ID = CV_SSID_SHIFT(GUIMSG_SSID);

        public static uint CVMMINST_ID = CV_SSID_SHIFT(CVMMINST_SSID);

        public static uint SJUKE_ID = CV_SSID_SHIFT(SJUKE_SSID);

        public static uint PASSTHRU_ID = CV_SSID_SHIFT(PASSTHRU_SSID);

        public static uint NDMP_ID = CV_SSID_SHIFT(NDMP_SSID);

        public static uint DATAMOVER_ID = CV_SSID_SHIFT(DATAMOVER_SSID);

        public static uint NCW_ID = CV_SSID_SHIFT(NCW_SSID);

        public static uint LN_ID = CV_SSID_SHIFT(LN_SSID);

        public static uint SX_ID = CV_SSID_SHIFT(SX_SSID);

        public static uint SDM_ID = CV_SSID_SHIFT(SDM_SSID);

        public static uint INFORMIX_ID = CV_SSID_SHIFT(INFORMIX_SSID);

        public static uint FIRE_ID = CV_SSID_SHIFT(FIRE_SSID);

        public static uint CVSVC_ID = CV_SSID_SHIFT(CVSVC_SSID);

        public static uint COMMNET_ID = CV_SSID_SHIFT(COMMNET_SSID);

        public static uint NASAUTO_ID = CV_SSID_SHIFT(NASAUTO_SSID);

        public static uint APP_MGR_ID = CV_SSID_SHIFT(APP_MGR_SSID);

        public static uint REPLICATION_MGR_ID = CV_SSID_SHIFT(REPLICATION_MGR_SSID);

        public static uint LCDM_ID = CV_SSID_SHIFT(LCDM_SSID);

        public static uint SNAP_ID = CV_SSID_SHIFT(SNAP_SSID);

        public static uint REMOTE_COPY_MGR_ID = CV_SSID_SHIFT(REMOTE_COPY_MGR_SSID);

        public static uint REPLICA_ID = CV_SSID_SHIFT(REPLICA_SSID);

        public static uint CVEXEC_ID = CV_SSID_SHIFT(CVEXEC_SSID);

        public static uint DB2_ID = CV_SSID_SHIFT(DB2_SSID);

        public static uint REMOTESPUPDATE_ID = CV_SSID_SHIFT(REMOTESPUPDATE_SSID);

        public static uint REPORT_ID = CV_SSID_SHIFT(REPORT_SSID);

        public static uint MEDIAMGRERRORS_ID = CV_SSID_SHIFT(MEDIAMGRERRORS_SSID);

        public static uint MEDIAMGRADVISE_ID = CV_SSID_SHIFT(MEDIAMGRADVISE_SSID);

        public static uint MEDIAMGRSTRINGS_ID = CV_SSID_SHIFT(MEDIAMGRSTRINGS_SSID);

        public static uint EVARCHIVEMGR_ID = CV_SSID_SHIFT(EVARCHIVEMGR_SSID);

        public static uint EVMEDIAMGR_ID = CV_SSID_SHIFT(EVMEDIAMGR_SSID);

        public static uint EVLMS_ID = CV_SSID_SHIFT(EVLMS_SSID);

        public static uint PATCH_ID = CV_SSID_SHIFT(PATCH_SSID);

        /// <summary>
        /// 69 fits the one-byte form: 0x45000000.
        /// </summary>
        public static uint CV_CONTENT_IDX_ID = CV_SSID_SHIFT(CV_CONTENT_IDX_SSID);

        public static uint IMAGELEVEL_ID = CV_SSID_SHIFT(IMAGELEVEL_SSID);

        public static uint SYBASE_ID = CV_SSID_SHIFT(SYBASE_SSID);

        public static uint COMMON_ID = CV_SSID_SHIFT(COMMON_SSID);

        public static uint SCHEDULAR_ID = CV_SSID_SHIFT(SCHEDULAR_SSID);

        public static uint ALERT_ID = CV_SSID_SHIFT(ALERT_SSID);

        public static uint DATA_MIGRATOR_ID = CV_SSID_SHIFT(DATA_MIGRATOR_SSID);

        public static uint FLR_CLIENT_API_ID = CV_SSID_SHIFT(FLR_CLIENT_API_SSID);

        public static uint ONETOUCH_ID = CV_SSID_SHIFT(ONETOUCH_SSID);

        public static uint DC_CLIENT_API_ID = CV_SSID_SHIFT(DC_CLIENT_API_SSID);

        public static uint SIDB_ID = CV_SSID_SHIFT(SIDB_SSID);

        public static uint ARMGRERRORS_ID = CV_SSID_SHIFT(ARMGRERRORS_SSID);

        public static uint ARMGRADVICE_ID = CV_SSID_SHIFT(ARMGRADVICE_SSID);

        public static uint SDT_ID = CV_SSID_SHIFT(SDT_SSID);

        public static uint ALERTCOMMENTS_ID = CV_SSID_SHIFT(ALERTCOMMENTS_SSID);

        public static uint GUIAUDIT_OPS_ID = CV_SSID_SHIFT(GUIAUDIT_OPS_SSID);

        public static uint GUIAUDIT_PARAMS_ID = CV_SSID_SHIFT(GUIAUDIT_PARAMS_SSID);

        public static uint SRM_LOCALE_ID = CV_SSID_SHIFT(SRM_LOCALE_SSID);

        public static uint MYSQL_ID = CV_SSID_SHIFT(MYSQL_SSID);

        public static uint SRMREPORT_LOCALE_ID = CV_SSID_SHIFT(SRMREPORT_LOCALE_SSID);

        public static uint SRM_ERROR_LOCALE_ID = CV_SSID_SHIFT(SRM_ERROR_LOCALE_SSID);

        public static uint SRM_ADVICE_LOCALE_ID = CV_SSID_SHIFT(SRM_ADVICE_LOCALE_SSID);

        public static uint VSB_LOCALE_ID = CV_SSID_SHIFT(VSB_LOCALE_SSID);

        public static uint OFFLINEADMINING_LOCALE_ID = CV_SSID_SHIFT(OFFLINEADMINING_LOCALE_SSID);

        public static uint CV_INSTALL_ID = CV_SSID_SHIFT(CV_INSTALL_SSID);

        public static uint POSTGRESQL_ID = CV_SSID_SHIFT(POSTGRESQL_SSID);

        public static uint SYBASEIQ_ID = CV_SSID_SHIFT(SYBASEIQ_SSID);

        public static uint DCTM_ID = CV_SSID_SHIFT(DCTM_SSID);

        public static uint QNET_ID = CV_SSID_SHIFT(QNET_SSID);

        public static uint CNBROWSER_ID = CV_SSID_SHIFT(CNBROWSER_SSID);

        public static uint CNREGISTRATION_ID = CV_SSID_SHIFT(CNREGISTRATION_SSID);

        public static uint CNLICENSING_ID = CV_SSID_SHIFT(CNLICENSING_SSID);

        public static uint CNSCHEDULER_ID = CV_SSID_SHIFT(CNSCHEDULER_SSID);

        public static uint CNALERT_ID = CV_SSID_SHIFT(CNALERT_SSID);

        public static uint CNQSM_ID = CV_SSID_SHIFT(CNQSM_SSID);

        /// <summary>
        /// 104 packs to 0x68000000.
        /// </summary>
        public static uint XMLTMMSG_ID = CV_SSID_SHIFT(XMLTMMSG_SSID);

        public static uint XMLCvEntities_ID = CV_SSID_SHIFT(XMLCvEntities_SSID);

        public static uint CCM_ID = CV_SSID_SHIFT(CCM_SSID);

        public static uint XMLIndexing_ID = CV_SSID_SHIFT(XMLIndexing_SSID);

        public static uint XMLFDC_ID = CV_SSID_SHIFT(XMLFDC_SSID);

        public static uint XMLCVInstallManager_ID = CV_SSID_SHIFT(XMLCVInstallManager_SSID);

        public static uint XMLUpdatePatches_ID = CV_SSID_SHIFT(XMLUpdatePatches_SSID);

        public static uint XMLAnnotation_ID = CV_SSID_SHIFT(XMLAnnotation_SSID);

        public static uint XMLBMR_ID = CV_SSID_SHIFT(XMLBMR_SSID);

        public static uint XMLApplicationManager_ID = CV_SSID_SHIFT(XMLApplicationManager_SSID);

        public static uint XMLCNSession_ID = CV_SSID_SHIFT(XMLCNSession_SSID);

        public static uint XMLCNRegistration_ID = CV_SSID_SHIFT(XMLCNRegistration_SSID);

        public static uint XMLCDR_ID = CV_SSID_SHIFT(XMLCDR_SSID);

        public static uint XMLCVGui_ID = CV_SSID_SHIFT(XMLCVGui_SSID);

        public static uint XMLCompliance_ID = CV_SSID_SHIFT(XMLCompliance_SSID);

        public static uint XMLEVGui_ID = CV_SSID_SHIFT(XMLEVGui_SSID);

        public static uint XMLDM2ContentIndexing_ID = CV_SSID_SHIFT(XMLDM2ContentIndexing_SSID);

        public static uint XMLDataC_ID = CV_SSID_SHIFT(XMLDataC_SSID);

        public static uint XMLCVSimLicUtils_ID = CV_SSID_SHIFT(XMLCVSimLicUtils_SSID);

        public static uint XMLIda_ID = CV_SSID_SHIFT(XMLIda_SSID);

        public static uint XMLGalaxyUtilities_ID = CV_SSID_SHIFT(XMLGalaxyUtilities_SSID);

        public static uint XMLGalaxyOperations_ID = CV_SSID_SHIFT(XMLGalaxyOperations_SSID);

        public static uint XMLQSDKLogin_ID = CV_SSID_SHIFT(XMLQSDKLogin_SSID);

        /// <summary>
        /// 0x7F000000, the highest value the one-byte form produces.
        /// </summary>
        public static uint XMLMediaManager_ID = CV_SSID_SHIFT(XMLMediaManager_SSID);

        /// <summary>
        /// 0x02020000, numerically far below XMLMediaManager_ID. Flagged-form values for 128 to 149
        /// run from 0x02020000 to 0x02560000, while one-byte values for 3 and up start at
        /// 0x03000000, so packed values do not sort in the same order as their numbers.
        /// </summary>
        public static uint XMLLegalHold_ID = CV_SSID_SHIFT(XMLLegalHold_SSID);

        public static uint XMLJobManager_ID = CV_SSID_SHIFT(XMLJobManager_SSID);

        public static uint XMLSRMLotusNotes_ID = CV_SSID_SHIFT(XMLSRMLotusNotes_SSID);

        public static uint XMLResourceManager_ID = CV_SSID_SHIFT(XMLResourceManager_SSID);

        public static uint XMLQSMServer_ID = CV_SSID_SHIFT(XMLQSMServer_SSID);

        public static uint XMLQSMGui_ID = CV_SSID_SHIFT(XMLQSMGui_SSID);

        public static uint XMLSRMReports_ID = CV_SSID_SHIFT(XMLSRMReports_SSID);

        public static uint XMLCommon_ID = CV_SSID_SHIFT(XMLCommon_SSID);

        public static uint XMLVirtualServer_ID = CV_SSID_SHIFT(XMLVirtualServer_SSID);

        public static uint XMLVSSSWProvider_ID = CV_SSID_SHIFT(XMLVSSSWProvider_SSID);

        public static uint XMLApp_ID = CV_SSID_SHIFT(XMLApp_SSID);

        public static uint XMLdatabrowse_ID = CV_SSID_SHIFT(XMLdatabrowse_SSID);

        public static uint XMLIdxMetadata_ID = CV_SSID_SHIFT(XMLIdxMetadata_SSID);

        /// <summary>
        /// 141 = 0x8D packs to 0x02360000.
        /// </summary>
        public static uint EDC_ID = CV_SSID_SHIFT(EDC_SSID);

        public static uint SAP_ID = CV_SSID_SHIFT(SAP_SSID);

        public static uint CVIDA_ID = CV_SSID_SHIFT(CVIDA_SSID);

        public static uint WEBREPORT_STRINGS_ID = CV_SSID_SHIFT(WEBREPORT_STRINGS_SSID);

        public static uint TDFS_ID = CV_SSID_SHIFT(TDFS_SSID);

        public static uint CVSYNC_PROXY_ID = CV_SSID_SHIFT(CVSYNC_PROXY_SSID);


        public static uint XMLLogMonitoring_ID = CV_SSID_SHIFT(XMLLogMonitoring_SSID);

        public static uint SECURITY_ID = CV_SSID_SHIFT(SECURITY_SSID);

        /// <summary>
        /// 0x02560000, from number 149, the largest packed value among the numbered constants.
        /// </summary>
        public static uint XMLSecurity_ID = CV_SSID_SHIFT(XMLSecurity_SSID);


        /// <summary>
        /// Packs a number into the upper bits: numbers above 127 are shifted left by 18 with bit 17
        /// set, and all others are shifted left by 24. Tracing: 5 gives 0x05000000, 128 gives
        /// 0x02000000 | 0x00020000 = 0x02020000, and 0 gives 0. The uint shift discards overflowing
        /// bits without throwing, so 0xFFFF gives 0xFFFE0000 and 16384 gives 0x00020000.
        /// </summary>
        public static uint CV_SSID_SHIFT(uint n)
        {
            // The comparison is strictly greater, so XMLMediaManager_SSID itself (127) stays in
            // the one-byte form. The split is decided only here, and CV_SSID_UNSHIFT relies on the
            // bit 17 marker rather than on the number to pick the reverse path.
            if (n > XMLMediaManager_SSID)
                return ((n << CV_SSID_BITPOS_18) | 0x00020000);
            else
                return (n << CV_SSID_BITPOS_24);
        }

        /// <summary>
        /// Reverses CV_SSID_SHIFT using the bit 17 marker. When the marker is set, the number is
        /// bits 18 to 31 (0 to 16383); otherwise it is the top byte (0 to 255). Low-order bits
        /// below the number's field are discarded. Tracing: 0x0500002A has bit 17 clear and gives
        /// 5, 0x02560007 has it set and gives 0x95 = 149, and 0xFFFE0000 gives 16383.
        /// </summary>
        public static uint CV_SSID_UNSHIFT(uint n)
        {
            // The marker sits inside the range the one-byte form leaves for low-order values, so
            // values packed with numbers up to 127 must keep bit 17 clear. For example,
            // GS_MASK(0x00020000) yields 0x02020000, identical to XMLLegalHold_ID, and this test
            // reads it as 128.
            if((n & 0x00020000) > 0) 
                return ((n >> CV_SSID_BITPOS_18)& CV_SSID_SSID_2Byte); 
            else
                return ((n >> CV_SSID_BITPOS_24) & CV_SSID_SSID_1Byte);
} // CV_SSID_UNSHIFT

        /// <summary>
        /// Clears the low-order bits by unpacking the number and packing it again, which leaves
        /// only the *_ID part. Tracing: 0x0500002A gives 0x05000000 (EV_ID), and 0x02560007 gives
        /// 0x02560000 (XMLSecurity_ID). Any value with all of bits 17 to 31 set, such as
        /// CV_SSID_ID, returns 0xFFFE0000.
        /// </summary>
        public static uint CV_GETID(uint n)
        {
            return CV_SSID_SHIFT(CV_SSID_UNSHIFT(n));
        } // CV_GETID

        /// <summary>
        /// Compares the packed number of n with v, so v must be a packed *_ID value such as EV_ID,
        /// not a raw *_SSID number. CV_CHECKID(0x0500002A, EV_ID) is true, while
        /// CV_CHECKID(0x0500002A, EV_SSID) compares 0x05000000 with 5 and is false. Any value built
        /// by CV_SSID_MASK matches CV_SSID_ID, whatever its low bits.
        /// </summary>
        public static bool CV_CHECKID(uint n, uint v)
        {
            return CV_GETID(n) == v;
        } // CV_CHECKID

        /// <summary>
        /// Returns only the low 15 bits, whichever layout n uses. CV_UNMASKID(0x0500002A) is 0x2A
        /// and CV_UNMASKID(0xFFFE0005) is 5, but 0x0500802A also gives 0x2A because bit 15 is
        /// dropped.
        /// </summary>
        public static uint CV_UNMASKID(uint n)
        { 
            return n & CV_SSID_SSID; 
        }

        /// <summary>
        /// ORs in 0xFFFE0000, which sets every bit from 17 to 31. Whatever number n already carried
        /// in those bits is overwritten, and unpacking the result gives 16383 in every case.
        /// </summary>
        public static uint CV_SSID_MASK(uint n)
        { 
            return n | CV_SSID_ID; 
        }
        /// <summary>
        /// Every *_MASK method has this form: it ORs n with one *_ID field and checks nothing. For
        /// the one-byte form, n should stay below 0x01000000 with bit 17 clear, because higher bits
        /// merge into the number. CSL_MASK(7) gives 0x01000007.
        /// </summary>
        public static uint CSL_MASK(uint n)
        { 
            return n | CSL_ID; 
        }
        public static uint GS_MASK(uint n)
        { 
            return n | GS_ID; 
        }
        public static uint CVD_MASK(uint n)
        { 
            return n | CVD_ID; 
        }
        public static uint SIM_MASK(uint n)
        { 
            return n | SIM_ID; 
        }
        /// <summary>
        /// EV_MASK(42) gives 0x0500002A, and CV_GETID of that result is EV_ID again.
        /// </summary>
        public static uint EV_MASK(uint n)
        { 
            return n | EV_ID; 
        }
        public static uint FSBCLASS_MASK(uint n)
        { 
            return n | FSBCLASS_ID; 
        }
        public static uint FSB_MASK(uint n)
        { 
            return n | FSB_ID; 
        }
        public static uint GUI_MASK(uint n)
        { 
            return n | GUI_ID; 
        }
        public static uint CVS_MASK(uint n)
        { 
            return n | CVS_ID; 
        }
        /// <summary>
        /// Returns exactly what CVDATAPIPE_MASK returns, because DM_ID and CVDATAPIPE_ID are both
        /// 0x0A000000.
        /// </summary>
        public static uint DM_MASK(uint n)
        { 
            return n | DM_ID; 
        }
        public static uint CVDATAPIPE_MASK(uint n)
        { 
            return n | CVDATAPIPE_ID; 
        }
        public static uint DA_MASK(uint n)
        { 
            return n | DA_ID; 
        }
        public static uint LCP_MASK(uint n)
        { 
            return n | LCP_ID; 
        }
        public static uint CVA_MASK(uint n)
        { 
            return n | CVA_ID; 
        }
        public static uint FSI_MASK(uint n)
        { 
            return n | FSI_ID; 
        }
        public static uint EMS_MASK(uint n)
        { 
            return n | EMS_ID; 
        }
        public static uint EMC_MASK(uint n)
        { 
            return n | EMC_ID; 
        }
        public static uint IFIND_MASK(uint n)
        { 
            return n | IFIND_ID; 
        }
        public static uint ORACLE_MASK(uint n)
        { 
            return n | ORACLE_ID; 
        }
        public static uint JOBMGR_MASK(uint n)
        { 
            return n | JOBMGR_ID; 
        }
        public static uint PI_MASK(uint n)
        { 
            return n | PI_ID; 
        }
        public static uint CVSS_MASK(uint n)
        { 
            return n | CVSS_ID; 
        }
        public static uint DB_MASK(uint n)
        { 
            return n | DB_ID; 
        }
        public static uint FCL_MASK(uint n)
        { 
            return n | FCL_ID; 
        }
        public static uint FSR_MASK(uint n)
        { 
            return n | FSR_ID; 
        }
        public static uint CVMD_MASK(uint n)
        { 
            return n | CVMD_ID; 
        }
        public static uint APPMGR_MASK(uint n)
        { 
            return n | APPMGR_ID; 
        }
        public static uint MSER_MASK(uint n)
        { 
            return n | MSER_ID; 
        }
        public static uint MSEB_MASK(uint n)
        { 
            return n | MSEB_ID; 
        }
        public static uint CVIM_MASK(uint n)
        { 
            return n | CVIM_ID; 
        }
        public static uint MSSQL_MASK(uint n)
        { 
            return n | MSSQL_ID; 
        }
        public static uint MLM_MASK(uint n)
        { 
            return n | MLM_ID; 
        }
        public static uint MEDIAMGR_MASK(uint n)
        { 
            return n | MEDIAMGR_ID; 
        }
        public static uint MSEDR_MASK(uint n)
        { 
            return n | MSEDR_ID; 
        }
        public static uint DR_MASK(uint n)
        { 
            return n | DR_ID; 
        }
        public static uint GUIMSG_MASK(uint n)
        { 
            return n | GUIMSG_ID; 
        }
        public static uint CVMMINST_MASK(uint n)
        { 
            return n | CVMMINST_ID; 
        }
        public static uint SJUKE_MASK(uint n)
        { 
            return n | SJUKE_ID; 
        }
        public static uint PASSTHRU_MASK(uint n)
        { 
            return n | PASSTHRU_ID; 
        }
        public static uint NDMP_MASK(uint n)
        { 
            return n | NDMP_ID; 
        }
        public static uint DATAMOVER_MASK(uint n)
        { 
            return n | DATAMOVER_ID; 
        }
        public static uint NCW_MASK(uint n)
        { 
            return n | NCW_ID; 
        }
        public static uint LN_MASK(uint n)
        { 
            return n | LN_ID; 
        }
        public static uint SX_MASK(uint n)
        { 
            return n | SX_ID; 
        }
        public static uint SDM_MASK(uint n)
        { 
            return n | SDM_ID; 
        }
        public static uint INFORMIX_MASK(uint n)
        { 
            return n | INFORMIX_ID; 
        }
        public static uint FIRE_MASK(uint n)
        {
            return n | FIRE_ID;
        }
        public static uint CVSVC_MASK(uint n)
        {
            return n | CVSVC_ID;
        }
        /// <summary>
        /// Number 50 gives COMMNET_ID = 0x32000000, so COMMNET_MASK(1) is 0x32000001.
        /// </summary>
        public static uint COMMNET_MASK(uint n)
        {
            return n | COMMNET_ID;
        }
        public static uint NASAUTO_MASK(uint n)
        {
            return n | NASAUTO_ID;
        }
        public static uint APP_MGR_MASK(uint n)
        {
            return n | APP_MGR_ID;
        }
        public static uint REPLICATION_MGR_MASK(uint n)
        {
            return n | REPLICATION_MGR_ID;
        }
        public static uint LCDM_MASK(uint n)
        {
            return n | LCDM_ID;
        }
        public static uint SNAP_MASK(uint n)
        {
            return n | SNAP_ID;
        }
        public static uint REMOTE_COPY_MGR_MASK(uint n)
        {
            return n | REMOTE_COPY_MGR_ID;
        }
        public static uint REPLICA_MASK(uint n)
        {
            return n | REPLICA_ID;
        }
        public static uint CVEXEC_MASK(uint n)
        {
            return n | CVEXEC_ID;
        }
        public static uint DB2_MASK(uint n)
        {
            return n | DB2_ID;
        }
        public static uint REMOTESPUPDATE_MASK(uint n)
        {
            return n | REMOTESPUPDATE_ID;
        }
        public static uint REPORT_MASK(uint n)
        {
            return n | REPORT_ID;
        }
        /// <summary>
        /// Distinct from MEDIAMGR_MASK despite the shared display string: numbers 62 and 32 give
        /// 0x3E000000 and 0x20000000.
        /// </summary>
        public static uint MEDIAMGRERRORS_MASK(uint n)
        {
            return n | MEDIAMGRERRORS_ID;
        }
        public static uint MEDIAMGRADVISE_MASK(uint n)
        {
            return n | MEDIAMGRADVISE_ID;
        }
        public static uint MEDIAMGRSTRINGS_MASK(uint n)
        {
            return n | MEDIAMGRSTRINGS_ID;
        }
        public static uint EVARCHIVEMGR_MASK(uint n)
        {
            return n | EVARCHIVEMGR_ID;
        }
        public static uint EVMEDIAMGR_MASK(uint n)
        {
            return n | EVMEDIAMGR_ID;
        }
        public static uint EVLMS_MASK(uint n)
        {
            return n | EVLMS_ID;
        }
        public static uint PATCH_MASK(uint n)
        {
            return n | PATCH_ID;
        }
        /// <summary>
        /// CV_CONTENT_IDX_MASK(1) gives 0x45000001.
        /// </summary>
        public static uint CV_CONTENT_IDX_MASK(uint n)
        {
            return n |  CV_CONTENT_IDX_ID;
        }
        public static uint IMAGELEVEL_MASK(uint n)
        {
            return n | IMAGELEVEL_ID;
        }
        public static uint SYBASE_MASK(uint n)
        {
            return n | SYBASE_ID;
        }
        public static uint COMMON_MASK(uint n)
        {
            return n | COMMON_ID;
        }
        public static uint SCHEDULAR_MASK(uint n)
        {
            return n | SCHEDULAR_ID;
        }
        public static uint ALERT_MASK(uint n)
        {
            return n | ALERT_ID;
        }
        public static uint DATA_MIGRATOR_MASK(uint n)
        {
            return n | DATA_MIGRATOR_ID;
        }
        public static uint FLR_CLIENT_API_MASK(uint n)
        {
            return n | FLR_CLIENT_API_ID;
        }
        public static uint ONETOUCH_MASK(uint n)
        {
            return n | ONETOUCH_ID;
        }
        public static uint DC_CLIENT_API_MASK(uint n)
        {
            return n | DC_CLIENT_API_ID;
        }
        public static uint SIDB_MASK(uint n)
        {
            return n | SIDB_ID;
        }
        public static uint ARMGRERRORS_MASK(uint n)
        {
            return n | ARMGRERRORS_ID;
        }
        public static uint ARMGRADVICE_MASK(uint n)
        {
            return n | ARMGRADVICE_ID;
        }
        public static uint SDT_MASK(uint n)
        {
            return n | SDT_ID;
        }
        public static uint ALERTCOMMENTS_MASK(uint n)
        {
            return n | ALERTCOMMENTS_ID;
        }
        public static uint GUIAUDIT_OPS_MASK(uint n)
        {
            return n | GUIAUDIT_OPS_ID;
        }
        public static uint GUIAUDIT_PARAMS_MASK(uint n)
        {
            return n | GUIAUDIT_PARAMS_ID;
        }
        public static uint SRM_LOCALE_MASK(uint n)
        {
            return n | SRM_LOCALE_ID;
        }
        public static uint MYSQL_MASK(uint n)
        {
            return n | MYSQL_ID;
        }
        public static uint SRMREPORT_LOCALE_MASK(uint n)
        {
            return n | SRMREPORT_LOCALE_ID;
        }
        public static uint SRM_ERROR_LOCALE_MASK(uint n)
        {
            return n | SRM_ERROR_LOCALE_ID;
        }
        public static uint SRM_ADVICE_LOCALE_MASK(uint n)
        {
            return n | SRM_ADVICE_LOCALE_ID;
        }
        public static uint VSB_LOCALE_MASK(uint n)
        {
            return n | VSB_LOCALE_ID;
        }
        /// <summary>
        /// The method name drops the LOCALE part, but it ORs in OFFLINEADMINING_LOCALE_ID (number
        /// 92, 0x5C000000).
        /// </summary>
        public static uint OFFLINEADMINING_MASK(uint n)
        {
            return n | OFFLINEADMINING_LOCALE_ID;
        }
        public static uint CV_INSTALL_MASK(uint n)
        {
            return n | CV_INSTALL_ID;
        }
        public static uint POSTGRESQL_MASK(uint n)
        {
            return n | POSTGRESQL_ID;
        }
        public static uint SYBASEIQ_MASK(uint n)
        {
            return n | SYBASEIQ_ID;
        }
        public static uint DCTM_MASK(uint n)
        {
            return n | DCTM_ID;
        }
        public static uint QNET_MASK(uint n)
        {
            return n | QNET_ID;
        }
        public static uint CNBROWSER_MASK(uint n)
        {
            return n | CNBROWSER_ID;
        }
        public static uint CNREGISTRATION_MASK(uint n)
        {
            return n | CNREGISTRATION_ID;
        }
        public static uint CNLICENSING_MASK(uint n)
        {
            return n | CNLICENSING_ID;
        }
        public static uint CNSCHEDULER_MASK(uint n)
        {
            return n | CNSCHEDULER_ID;
        }
        public static uint CNALERT_MASK(uint n)
        {
            return n | CNALERT_ID;
        }
        public static uint CNQSM_MASK(uint n)
        {
            return n | CNQSM_ID;
        }
        /// <summary>
        /// XMLTMMSG_MASK(0x1234) gives 0x68001234.
        /// </summary>
        public static uint XMLTMMSG_MASK(uint n)
        {
            return n | XMLTMMSG_ID;
        }
        public static uint XMLCvEntities_MASK(uint n)
        {
            return n | XMLCvEntities_ID;
        }
        public static uint CCM_MASK(uint n)
        {
            return n | CCM_ID;
        }
        public static uint XMLIndexing_MASK(uint n)
        {
            return n | XMLIndexing_ID;
        }
        public static uint XMLFDC_MASK(uint n)
        {
            return n | XMLFDC_ID;
        }
        public static uint XMLCVInstallManager_MASK(uint n)
        {
            return n | XMLCVInstallManager_ID;
        }
        public static uint XMLUpdatePatches_MASK(uint n)
        {
            return n | XMLUpdatePatches_ID;
        }
        public static uint XMLAnnotation_MASK(uint n)
        {
            return n | XMLAnnotation_ID;
        }
        public static uint XMLBMR_MASK(uint n)
        {
            return n | XMLBMR_ID;
        }
        public static uint XMLApplicationManager_MASK(uint n)
        {
            return n | XMLApplicationManager_ID;
        }
        public static uint XMLCNSession_MASK(uint n)
        {
            return n | XMLCNSession_ID;
        }
        public static uint XMLCNRegistration_MASK(uint n)
        {
            return n | XMLCNRegistration_ID;
        }
        public static uint XMLCDR_MASK(uint n)
        {
            return n | XMLCDR_ID;
        }
        public static uint XMLCVGui_MASK(uint n)
        {
            return n | XMLCVGui_ID;
        }
        public static uint XMLCompliance_MASK(uint n)
        {
            return n | XMLCompliance_ID;
        }
        public static uint XMLEVGui_MASK(uint n)
        {
            return n | XMLEVGui_ID;
        }
        public static uint XMLDM2ContentIndexing_MASK(uint n)
        {
            return n | XMLDM2ContentIndexing_ID;
        }
        public static uint XMLDataC_MASK(uint n)
        {
            return n | XMLDataC_ID;
        }
        public static uint XMLCVSimLicUtils_MASK(uint n)
        {
            return n | XMLCVSimLicUtils_ID;
        }
        public static uint XMLIda_MASK(uint n)
        {
            return n | XMLIda_ID;
        }
        public static uint XMLGalaxyUtilities_MASK(uint n)
        {
            return n | XMLGalaxyUtilities_ID;
        }
        public static uint XMLGalaxyOperations_MASK(uint n)
        {
            return n | XMLGalaxyOperations_ID;
        }
        public static uint XMLQSDKLogin_MASK(uint n)
        {
            return n | XMLQSDKLogin_ID;
        }
        /// <summary>
        /// Last mask in the one-byte form, where n may use bits 0 to 23 except bit 17.
        /// XMLMediaManager_MASK(0x00FFFFFF) gives 0x7FFFFFFF, which carries bit 17 and unpacks to
        /// 8191 rather than 127.
        /// </summary>
        public static uint XMLMediaManager_MASK(uint n)
        {
            return n | XMLMediaManager_ID;
        }
        /// <summary>
        /// First mask in the flagged form, where n must fit in the low 17 bits
        /// (CV_SUBSYSID_UNMASK). Bits above that land in the number: XMLLegalHold_MASK(0x40000)
        /// gives 0x02060000, which equals XMLJobManager_ID and unpacks as 129. Bit 17 in n changes
        /// nothing here because the marker is already set.
        /// </summary>
        public static uint XMLLegalHold_MASK(uint n)
        {
            return n | XMLLegalHold_ID;
        }
        public static uint XMLJobManager_MASK(uint n)
        {
            return n | XMLJobManager_ID;
        }
        public static uint XMLSRMLotusNotes_MASK(uint n)
        {
            return n | XMLSRMLotusNotes_ID;
        }
        public static uint XMLResourceManager_MASK(uint n)
        {
            return n | XMLResourceManager_ID;
        }
        public static uint XMLQSMServer_MASK(uint n)
        {
            return n | XMLQSMServer_ID;
        }
        public static uint XMLQSMGui_MASK(uint n)
        {
            return n | XMLQSMGui_ID;
        }
        public static uint XMLSRMReports_MASK(uint n)
        {
            return n | XMLSRMReports_ID;
        }
        public static uint XMLCommon_MASK(uint n)
        {
            return n | XMLCommon_ID;
        }
        public static uint XMLVirtualServer_MASK(uint n)
        {
            return n | XMLVirtualServer_ID;
        }
        public static uint XMLVSSSWProvider_MASK(uint n)
        {
            return n | XMLVSSSWProvider_ID;
        }
        public static uint XMLApp_MASK(uint n)
        {
            return n | XMLApp_ID;
        }
        public static uint XMLdatabrowse_MASK(uint n)
        {
            return n | XMLdatabrowse_ID;
        }
        public static uint XMLIdxMetadata_MASK(uint n)
        {
            return n | XMLIdxMetadata_ID;
        }
        /// <summary>
        /// EDC_MASK(5) gives 0x02360005. CV_UNMASKID returns the 5 and CV_SSID_UNSHIFT returns 141.
        /// </summary>
        public static uint EDC_MASK(uint n)
        {
            return n | EDC_ID;
        }
        public static uint SAP_MASK(uint n)
        {
            return n | SAP_ID;
        }
        public static uint CVIDA_MASK(uint n)
        {
            return n | CVIDA_ID;
        }
        public static uint WEBREPORT_STRINGS_MASK(uint n)
        {
            return n | WEBREPORT_STRINGS_ID;
        }
        public static uint TDFS_MASK(uint n)
        {
            return n | TDFS_ID;
        }
        public static uint CVSYNC_PROXY_MASK(uint n)
        {
            return n | CVSYNC_PROXY_ID;
        }
        /// <summary>
        /// XMLLogMonitoring_ID is 0x024E0000, which is 147 &lt;&lt; 18 plus the marker.
        /// </summary>
        public static uint XMLLogMonitoring_MASK(uint n)
        {
            return n | XMLLogMonitoring_ID;
        }
        /// <summary>
        /// SECURITY_MASK(3) gives 0x02520003, and CV_CHECKID of that against SECURITY_ID is true.
        /// </summary>
        public static uint SECURITY_MASK(uint n)
        {
            return n | SECURITY_ID;
        }
        /// <summary>
        /// XMLSecurity_MASK(0x1FFFF), the largest low-order value that leaves the number untouched,
        /// gives 0x0257FFFF, which still unpacks to 149.
        /// </summary>
        public static uint XMLSecurity_MASK(uint n)
        {
            return n | XMLSecurity_ID;
        }
    }
}
