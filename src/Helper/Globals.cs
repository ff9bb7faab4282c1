/*
 * Holds static state shared across the whole process: fixed UI colors, the id-ID culture, the
 * registry base path, API settings and the details of the logged-in user. Every member is a plain
 * value with no validation. Each one stays at its default (null, 0 or false) until other code
 * assigns it.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace id.go.torlator.sidik.Helper
{
    static class Globals
    {
        #region CONST

        /// <summary>
        /// RegistryHelper builds every key path from this, so for product name X the settings live
        /// under SOFTWARE\TorlaTor\X.
        /// </summary>
        public static readonly string RegistryRoot = @"SOFTWARE\TorlaTor\" + Application.ProductName;

        public static readonly Color PrimaryBgColor = Color.FromArgb(255, 237, 241, 247);
        public static readonly Color PrimaryButtonBar = Color.FromArgb(255, 255, 255, 255);

        public static readonly CultureInfo CultureInfo = CultureInfo.CreateSpecificCulture("id-ID");

        #endregion

        #region API
        public static string ApiToken { get; set; } = null;
        public static string ApiAppBaseUrl { get; set; } = null;
        public static int AllowedOpd { get; set; } = 0;
        #endregion

        #region LOGIN USER
        public static DateTime UserLoginTime { get; set; }

        /// <summary>
        /// Null means no user has been set. SaveAppLog passes this value as user_id.
        /// </summary>
        private static int? userId = null;
        public static int? UserId 
        { 
            get => userId;
            set => userId = value;
        }
        public static string UserNik { get; set; } = null;
        public static int UserOpdId { get; set; } = 0;
        public static string UserNamaLengkap { get; set; } = null;
        public static string UserJabatan { get; set; } = null;
        public static string UserEmail { get; set; } = null;
        public static bool UserOpdAdmin { get; set; } = false;
        public static string UserGrup { get; set; } = null;
        #endregion

        #region LOGIN USER 1
        public static string UserPwd { get; set; } = null;
        #endregion
    }
}
