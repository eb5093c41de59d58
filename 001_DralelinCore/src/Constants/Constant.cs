/*
 * Holds the core library's shared constants: hardware id limits, defaults for initial setup, and a
 * color palette with named aliases for event rows and grid states. The event and grid color
 * properties return a palette field on every read rather than keeping their own copy. The palette
 * fields are therefore the one place where these colors are defined. The Guid fields give fixed
 * identifiers to built-in users, schedules, access levels and floor groups.
 */
using System;
using System.Drawing;

namespace Dralelin.Core.Constants
{
    /// <summary>
    /// DralelinCore 내의 주요 상수 
    /// </summary>
    public static class Constant
    {
        #region 하드웨어 
        public const int HW_UNUSED = -1;                // 하드웨어와 연동하지 않는 기능을 위한 하드웨어 번호

        /// <summary>
        /// The virtual input ids run from Frist_InputVirtualId to Last_InputVirtualId inclusive, 20
        /// through 29. That is ten ids, equal to Max_InputVirtual, and the range starts at the
        /// value of Max_Input. Changing one of these four numbers without the others breaks that
        /// agreement.
        /// </summary>
        public const int Max_InputHW = 10;
        public const int Max_Input = 20;
        public const int Max_InputVirtual = 10;
        public const int Frist_InputVirtualId = 20;
        public const int Last_InputVirtualId = 29;
        #endregion

        #region 초기화 설정값 (Default Value)
        // 초기 설정 Default Account Password 
        public static string DefaultAccountPassword
        {
            // Each default is a property that returns a literal, so every read yields the same
            // string. The account password, the user name and password, and the connection name
            // and key all return identical literals.
            get { return "admin"; }
        }

        /// 초기 설정 Default User Name 
        public static string DefaultUserName
        {
            get { return "admin"; }
        }

        // 초기 설정 Default User Password 
        public static string DefaultUserPassword
        {
            get { return "admin"; }
        }

        // 초기 설정 Default Number Of Events To Sync 
        public static NumberOfEventsToSyncEnum DefaultNumberOfEventsToSync
        {
            get { return NumberOfEventsToSyncEnum.EventToSync_None; }
        }

        // 초기 설정 Default Connection Name 
        public static string DefaultConnectionName
        {
            get { return "admin"; }
        }

        public static string DefaultConnectionKey
        {
            get { return "admin"; }
        }
        /// <summary>
        /// Event Color 
        /// </summary>
        public static Color EVENT_COLOR_ACCESS
        {
            // These getters read the palette fields below on each call, so reassigning a field at
            // run time changes every alias that returns it. For instance, COLOR_AZURE backs both
            // EVENT_COLOR_OTHER and GRID_COLOR_DEFAULT.
            get { return COLOR_BLUE; }		// Access
        }
        public static Color EVENT_COLOR_SECURITY
        {
            get { return COLOR_GREEN; }		// Security
        }
        public static Color EVENT_COLOR_ALARM
        {
            get { return COLOR_RED; }		// Alarm
        }
        public static Color EVENT_COLOR_TROUBLE
        {
            get { return COLOR_ORANGE; }	// Trouble
        }
        public static Color EVENT_COLOR_LOCKDOWN
        {
            get { return COLOR_YELLOW; }	// Lockdown
        }
        public static Color EVENT_COLOR_OTHER
        {
            get { return COLOR_AZURE; }		// Other
        }

        public static Color EVENT_FONT_COLOR
        {
            get { return COLOR_BLACK; }		// Event Font
        }


        /// <summary>
        /// Grid Color 
        /// </summary>
        public static Color GRID_COLOR_DEFAULT
        {
            get { return COLOR_AZURE; }		// Default
        }
        public static Color GRID_FONT_COLOR_DEFAULT
        {
            get { return COLOR_BLACK; }		// Default Font
        }

        /// <summary>
        /// Grid Disabled Color 
        /// </summary>
        public static Color GRID_DISABLED_COLOR_DEFAULT
        {
            get { return COLOR_WHITE; }	// Disabled Default
        }

        public static Color GRID_DISABLED_FONT_COLOR_DEFAULT
        {
            // GRID_DISABLED_FONT_DARKER_COLOR_DEFAULT below is a slightly darker variant of this
            // disabled font gray: 146 per channel against 162.
            get { return COLOR_GRAY; }			// Disabled Default Font
        }

        public static Color GRID_DISABLED_FONT_DARKER_COLOR_DEFAULT
        {
            get { return COLOR_DARKER_GRAY; }
        }

        /// <summary>
        /// Grid Pending Sync Color 
        /// </summary>
        public static Color GRID_COLOR_PENDING_SYNC
        {
            get { return COLOR_ALMOND; }	// Pending Sync
        }

        #endregion

        #region 미리 정의된 색상 그리고 폰트 색상 
        /// <summary>
        /// Color.FromArgb takes alpha first, then red, green and blue, each from 0 to 255. Alpha
        /// 255 makes every palette entry opaque except COLOR_LIGHT_BLUE. The fields are static but
        /// not readonly, which is what lets the alias properties above pick up any reassignment.
        /// </summary>
        public static Color COLOR_ALMOND = Color.FromArgb(255, 255, 230, 186);	// Almond
        public static Color COLOR_DARK_ALMOND = Color.FromArgb(255, 206, 186, 150);	// DarkAlmond

        public static Color COLOR_AZURE = Color.FromArgb(255, 233, 238, 247);	// Azure
        public static Color COLOR_YELLOW = Color.FromArgb(255, 255, 255, 0 );	// Yellow
        public static Color COLOR_ORANGE = Color.FromArgb(255, 255, 193, 0 );	// Orange
        public static Color COLOR_RED = Color.FromArgb(255, 248, 62, 62);		// Red
        public static Color COLOR_GREEN = Color.FromArgb(255, 142, 216, 151);	// Green
        public static Color COLOR_BLUE = Color.FromArgb(255, 152, 198, 229);	// Blue

        public static Color COLOR_BLACK = Color.FromArgb(255, 0, 0, 0);		// Black
        public static Color COLOR_WHITE = Color.FromArgb(255, 255, 255, 255);	// White
        public static Color COLOR_LIGHT_GRAY = Color.FromArgb(255, 211, 211, 211);	// LightGray
        public static Color COLOR_GRAY = Color.FromArgb(255, 162, 162, 162);	// Gray
        public static Color COLOR_DARKER_GRAY = Color.FromArgb(255, 146, 146, 146);	// DarkerGray

        /// <summary>
        /// Alpha 90 out of 255 makes this a translucent dark blue, so whatever lies beneath it
        /// shows through.
        /// </summary>
        public static Color COLOR_LIGHT_BLUE = Color.FromArgb(90, 0, 0, 139);	// (38% of DarkBlue) Use for ptzControlPanel Viewer Backcolor

        public static Color COLOR_ONLINE = Color.FromArgb(255, 11, 137, 0);   // Online Text color
        #endregion

        #region Common GUI
        /// <summary>
        /// Each Guid is parsed from a fixed string in a static field initializer, so the values are
        /// identical on every run and every machine. Stored ids can be compared against these
        /// fields across runs.
        /// </summary>
        public static Guid UserInstallerGui = new Guid("E2AF721E-72B0-4385-AB7A-58A49B1FCDDA");
        public static Guid UserAdministratorGui = new Guid("66762B78-9E20-2041-9649-6C37D8CCB863");
        public static Guid UserProgrammingGui = new Guid("26BFC673-5A44-444C-8264-E93529EC93DC");

        public static Guid ScheduleNeverGui = new Guid("3A17ED40-6A38-4BD9-909F-A115C4D01AC1");
        public static Guid ScheduleAlwaysGui = new Guid("CDB3B8FA-D876-4892-8F91-F5982C3C2B53");
        public static Guid ScheduleProgrammingGui = new Guid("39FF0076-5C0A-4EA6-A182-CA0445C25164");
        public static Guid Schedule8HTo17HGui = new Guid("CF469E16-FF25-4D66-ADB7-230FDEB32E3D");
        public static Guid ScheduleExceptionNewYearGui = new Guid("2A664ED3-6D29-456E-A34E-ED1A2839CC2B");
        public static Guid ScheduleExceptionChristmasGui = new Guid("8FECB0F6-0284-4047-B5C7-BB9EC2B4B180");

        public static Guid AccessLevelAlwaysGui = new Guid("EFFE6519-48C2-EDF4-67E9-BBE4CDEB353B");
        public static Guid AccessLevelProgrammingGui = new Guid("F67C08E0-2463-CA29-6105-93172DE9B7AF");
        public static Guid AccessLevelGroupDefaultGui = new Guid("E2A6BD28-13A3-A14C-0BB5-3DDA5F8266CF");

        public static Guid ElevatorFloorGroupNoneGui = new Guid("94DC8243-3676-1036-833F-D162E432F0C1");
        public static Guid ElevatorFloorGroupAllGui = new Guid("A1D8C7D0-EFB8-CCA1-7778-81C8A52FF4AA");
        #endregion
    }
}
