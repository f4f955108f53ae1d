/*
 * Starts the desktop app and holds its shared state. Main sets DPI awareness on narrow screens,
 * forces the light mode and disabled attachments, then opens or creates the SQLite database file
 * in the per-user data folder, and only after that builds WebApi and MainForm. Everything later
 * goes through the static DatabaseConnection: the Settings overloads read and upsert name/value
 * rows, and RegenerateDatabase and ClearDatabase can rebuild the file while keeping settings.
 */
using Shromazdeni.Control;
using Shromazdeni.Model;
using Shromazdeni.Model.Database;
using SQLite;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Shromazdeni
{
    static class Program
    {
        /// <summary>
        /// Day and month carry no leading zeros and hours use the 24-hour clock, so a single-digit
        /// day or month takes one character.
        /// </summary>
        public static string DateTimeFormat = "d.M.yyyy H:mm";
        /// <summary>
        /// False while tables are being created; set true once CheckDbExist opens an existing file
        /// or RegenerateDatabase finishes.
        /// </summary>
        public static bool DatabaseIsReady = false;

        public static WebApi WebApi;
        public static ShromazdeniForm ShromazdeniForm;
        public static Image LogoMainForm;
        public static Image LogoShromazdeniForm;

        [DllImport("user32.dll")] private static extern bool SetProcessDPIAware();

        public static SQLiteConnection DatabaseConnection;

        /// <summary>
        /// Main sets this and DisiableAttachments to true on every run, so EnableZastupitele is
        /// always false and DateLimitationEnabled always true at run time.
        /// </summary>
        public static bool LightVersion = false;
        public static bool DisiableAttachments = false;

        private const string DBPASSWORD = "DATABASE_PASSWORD_PLACEHOLDER";
        private const string DBFILENAME = "Shromazdeni.res";
        public static string DefaultApiUrl = "https://voting-service.example";
        public static MainForm MainForm;

        public static bool EnableZastupitele { get => !LightVersion; }
        public static bool DateLimitationEnabled { get => LightVersion; }

        [STAThread]
        static void Main()
        {
            // SetProcessDPIAware runs here, before any form is created.
            if (Program.IsDPIAware())
            {
                SetProcessDPIAware();
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            LogoMainForm = Shromazdeni.Properties.Resources.hlasovani_logo;
            LogoShromazdeniForm = Shromazdeni.Properties.Resources.hlasovani_form_logo;

            LightVersion = true;
            DisiableAttachments = true;

            // Must run before MainForm is built, because the Settings helpers and table access use
            // DatabaseConnection, which is assigned here.
            CheckDbExist();

            // SHROMAZDENI_API_URL, when set, points the program at another server.
            DefaultApiUrl = Environment.GetEnvironmentVariable("SHROMAZDENI_API_URL") ?? DefaultApiUrl;
            WebApi = new WebApi();
            // Points the DataDirectory placeholder at the same folder that holds the database
            // file.
            AppDomain.CurrentDomain.SetData("DataDirectory", GetDataPath());
            MainForm = new MainForm();

            Application.Run(MainForm);
        }

        public static bool IsDPIAware()
        {
            // The working area excludes the taskbar; a 1366-pixel-wide screen gives true, a
            // 1920-pixel one gives false.
            return System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width < 1920;
        }

        public static string Settings(string name)
        {
            // Returns the first row with a matching name, or null when no row matches.
            var settings = Program.DatabaseConnection.Table<Settings>().FirstOrDefault(s => s.name == name);
            if (settings != null)
            {
                return settings.value;
            }
            return null;
        }

        /// <summary>
        /// Upsert: inserts a new row when the name is missing, otherwise changes the first matching
        /// row and writes it back.
        /// </summary>
        public static void Settings(string name, string value)
        {
            var settings = Program.DatabaseConnection.Table<Settings>().FirstOrDefault(s => s.name == name);
            if (settings == null)
            {
                settings = new Settings()
                {
                    name = name,
                    value = value
                };
                Program.DatabaseConnection.Insert(settings);
            } else
            {
                settings.value = value;
                Program.DatabaseConnection.Update(settings);
            }
        }

        public static string GetDataPath()
        {
            // WinForms builds this folder from the assembly's company, product and version info
            // and creates it if it does not exist.
            return System.Windows.Forms.Application.LocalUserAppDataPath;
        }

        public static string GetAttachmentPath()
        {
            return System.IO.Path.Combine(Program.GetDataPath(), "attachment");
        }

        /// <summary>
        /// Empty arguments are skipped, so GetApplicationPath("data", "a.txt") gives the
        /// executable's folder\data\a.txt and no arguments give the folder alone.
        /// </summary>
        public static string GetApplicationPath(string addDirecotry = "", string addFile = "")
        {
            string path = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            if (addDirecotry != string.Empty)
            {
                path = System.IO.Path.Combine(path, addDirecotry);
            }
            if (addFile != string.Empty)
            {
                path = System.IO.Path.Combine(path, addFile);
            }

            return path;
        }

        private static void CheckDbExist()
        {
            // Both branches open the same connection string; when the file is missing, SQLite
            // creates it on open, and RegenerateDatabase then adds the tables.
            var filePath = Path.Combine(GetDataPath(), Program.DBFILENAME);
            var connectionString = new SQLiteConnectionString(
                            filePath, true, Program.DBPASSWORD
                        );
            if (!File.Exists(filePath))
            {
                Program.DatabaseConnection = new SQLiteConnection(connectionString);
                RegenerateDatabase();
            }
            else
            {
                Program.DatabaseConnection = new SQLiteConnection(connectionString);
                Program.DatabaseIsReady = true;
            }
        }

        /// <summary>
        /// Opens showForm as a modal dialog centred on its parent, optionally copying the parent's
        /// size, and brings the calling form back to the front once it closes.
        /// </summary>
        public static void ShowForm(Form actual, Form showForm, bool sizeAsParent = false)
        {
            showForm.StartPosition = FormStartPosition.CenterParent;
            if (sizeAsParent)
            {
                showForm.Width = actual.Width;
                showForm.Height = actual.Height;
            }
            showForm.ShowDialog();
            actual.Activate();
        }

        /// <summary>
        /// With clear set, it saves the settings rows, deletes the database file and reopens a
        /// fresh one; in both cases it then creates every table and marks the database ready.
        /// </summary>
        private static void RegenerateDatabase(bool clear = false)
        {
            DatabaseIsReady = false;

            var settings = new List<Settings>();
            if (clear)
            {
                var filePath = Path.Combine(GetDataPath(), Program.DBFILENAME);
                if (File.Exists(filePath))
                {
                    // Read before Close, because these rows are lost with the deleted file; rows
                    // with an empty name are left out.
                    settings = DatabaseConnection.Table<Settings>().Where(t => t.name != string.Empty).ToList();
                }

                // Closed before the delete, since the open connection holds the file.
                DatabaseConnection.Close();

                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                Program.DatabaseConnection = new SQLiteConnection(
                    new SQLiteConnectionString(
                        filePath, true, Program.DBPASSWORD
                    )
                );
            }
            Program.DatabaseConnection.CreateTable<SvjTable>();
            Program.DatabaseConnection.CreateTable<ShromazdeniTable>();
            Program.DatabaseConnection.CreateTable<Usneseni>();
            Program.DatabaseConnection.CreateTable<Hlasovani>();
            Program.DatabaseConnection.CreateTable<BytovaJednotka>();
            Program.DatabaseConnection.CreateTable<BytovaJednotkaUser>();
            Program.DatabaseConnection.CreateTable<Credentionals>();
            Program.DatabaseConnection.CreateTable<ShromazdeniPrezence>();
            Program.DatabaseConnection.CreateTable<ShromazdeniProgramPoint>();
            Program.DatabaseConnection.CreateTable<Files>();
            Program.DatabaseConnection.CreateTable<PhoneVoteNumber>();
            Program.DatabaseConnection.CreateTable<Settings>();
            Program.DatabaseConnection.CreateTable<User>();
            Program.DatabaseConnection.CreateTable<ClientModeGroup>();

            if (clear)
            {
                foreach (var setting in settings)
                {
                    // Fully qualified because inside Program the bare name Settings resolves to
                    // the Settings methods, not the model class; restoring runs only after the
                    // Settings table exists again.
                    Model.Database.Settings.SetValue(setting.name, setting.value);
                }
            }
            DatabaseIsReady = true;
        }

        /// <summary>
        /// Rebuilds the database, then removes the attachment folder with all its contents and
        /// recreates it empty.
        /// </summary>
        public static void ClearDatabase()
        {
            Program.RegenerateDatabase(true);
            var targetDir = Program.GetAttachmentPath();
            if (Directory.Exists(targetDir))
            {
                Directory.Delete(targetDir, true);
            }
            Directory.CreateDirectory(targetDir);
        }

        public static void DisableBeep(KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Marking Enter as handled stops the control from processing the key any further.
                e.Handled = true; //If enter key was pressed
            }
        }
    }
}
