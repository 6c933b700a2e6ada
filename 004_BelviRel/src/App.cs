using DB;
using Newtonsoft.Json;
using BelviRel.Dialogs;
using BelviRel.POCO;
using Microsoft.Win32;
using System;
using System.Data;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Markup;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Xceed.Wpf.Toolkit;
using MessageBox = System.Windows.MessageBox;

namespace BelviRel
{
    public class App : Application
    {
        public static string MapURL = new Uri(new Uri(AppDomain.CurrentDomain.BaseDirectory), ConfigurationManager.AppSettings["MapURL"]).AbsoluteUri;
        public static string TempDirectory;
        public static OCAToolEntities DB { get; set; }
        public static Project Project { get; set; }
        public static Company Company { get; set; }
        public static double ThermalLevel = 5;
        public static double OverpressureLevel = 6894.73326;

        public static BusyIndicator Indicator { get; set; }
        public static BusyIndicatorDlg BusyIndicatorDlg = new BusyIndicatorDlg();
        public static bool Reporting { get; set; }
        public static bool IsXP { get; set; }
        public static MainWindow MainWindow { get; set; }

        public static List<EnvTarget> EnvTargets = new List<EnvTarget>();
        public static List<IndustrialObject> IndustrialObjects;

        private bool _contentLoaded;

        protected override void OnStartup(StartupEventArgs e)
        {           
            if (!EdgeBrowserWrapper.IsWebView2RuntimeInstalled())
            {
                MessageBox.Show("KORA를 정상적으로 사용하기 위해서는 WebView2 Runtime이 설치되야 합니다.\nKORA설치압축파일에 동봉된 WebView2 Runtime을 먼저 설치하십시요.");
                App.Current.Shutdown();
                return;
            }
            SetPDFLicense();
            SetWordLicense();
            SetCellLicense();
            SetNamedServer();

            string currentPath = AppDomain.CurrentDomain.BaseDirectory;
            bool isExistDupliction = File.Exists($"{currentPath}duplication");
            Process Proc = Process.GetCurrentProcess();
            int count = Process.GetProcesses().Where(p => p.ProcessName == Proc.ProcessName && !Proc.ProcessName.Contains("vshost")).Count();
            if (!isExistDupliction && count > 1)
            {
                MessageBox.Show("DRARADOR 프로그램이 이미 실행중입니다. 실행되고 잇는 프로그램을 종료한 후 다시 실행시켜 주세요!\n" + Proc.ProcessName);
                App.Current.Shutdown();
            }
            else
            {
                if (!InitApp())
                {
                    App.Current.Shutdown();
                    return;
                }
                this.Dispatcher.UnhandledException += new System.Windows.Threading.DispatcherUnhandledExceptionEventHandler(Dispatcher_UnhandledException);
                MainWindow = new MainWindow();
                MainWindow.Show();
            }
        }

        private void SetNamedServer()
        {
            try
            {
                string NamedServerPath = AppDomain.CurrentDomain.BaseDirectory + "\\EldeNex.exe";
                string NamedServerConfigPath = AppDomain.CurrentDomain.BaseDirectory + "\\EldeNex.exe.config";
                string NamedServerVersionPath = AppDomain.CurrentDomain.BaseDirectory + "\\EldeNexVersion";
                if (File.Exists(NamedServerPath) == false)
                {
                    File.WriteAllBytes(NamedServerPath, Res.EldeNex);
                    File.WriteAllText(NamedServerConfigPath, Res.NamedServerConfig);
                    File.WriteAllText(NamedServerVersionPath, Res.NamedServerVersion);
                }
                else
                {
                    string NamedServerOriginVersion = File.ReadAllText(NamedServerVersionPath);
                    if (NamedServerOriginVersion.Trim() != Res.NamedServerVersion.Trim())
                    {
                        foreach (Process p in Process.GetProcesses().Where(p => p.ProcessName.ToLower() == "EldeNex".ToLower()))
                            p.Kill();
                        if (Process.GetProcesses().Where(p => p.ProcessName.ToLower() == "EldeNex".ToLower()).Count() != 0) Thread.Sleep(1000);
                        File.WriteAllBytes(NamedServerPath, Res.EldeNex);
                        File.WriteAllText(NamedServerConfigPath, Res.NamedServerConfig);
                        File.WriteAllText(NamedServerVersionPath, Res.NamedServerVersion);
                    }
                }
            }
            catch { }
        }

        private void Dispatcher_UnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            MessageBox.Show(e.Exception.Message + "\n이 메세지를 캡처하여 개발 담당자에게 문의하십시요!(예상하지 못한 곳에서의 에러발생)\n" + e.Exception.StackTrace);
        }

        private bool InitApp()
        {
            IsXP = Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor == 1;
            Task.Factory.StartNew(() =>
            {
                StreamReader sr = new StreamReader(AppDomain.CurrentDomain.BaseDirectory + "EnvironMedium.dat", Encoding.Default);

                int idx = 1;
                while (true)
                {
                    string line = sr.ReadLine();
                    if (string.IsNullOrEmpty(line)) break;
                    string[] spLine = line.Split(new char[] { '|' });
                    string large = spLine[0];
                    string middle = spLine[1];
                    Point[] ps = JsonConvert.DeserializeObject<Point[]>(spLine[2]);
                    Rect bd = JsonConvert.DeserializeObject<Rect>(spLine[3]);

                    var e = new EnvTarget() { No = idx, Large = large, Middle = middle, Vertex = ps, Boundary = bd };
                    EnvTargets.Add(e);
                    idx++;
                }

                string jtext = File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "KORA산업단지.json");
                IndustrialObjects = JsonConvert.DeserializeObject<List<IndustrialObject>>(jtext);                
            });

            try
            {
                string connectionstring = ConfigurationManager.ConnectionStrings["OCAToolEntities"].ToString();
                if (connectionstring.IndexOf("Password=") != -1)
                {
                    connectionstring = connectionstring.Replace("Password=", "Password=YOUR_DB_PASSWORD");
                    DB = new OCAToolEntities(connectionstring);
                }
                else DB = new OCAToolEntities();

                Company = new Company();

                TempDirectory = AppDomain.CurrentDomain.BaseDirectory + "Temp\\";
                if (Directory.Exists(TempDirectory) == false) Directory.CreateDirectory(TempDirectory);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + "\n이 메세지를 캡처하여 개발 담당자에게 문의하십시오!");
                if (e.InnerException != null) MessageBox.Show(e.InnerException.Message);
                return false;
            }

            return true;
        }

        public static void ShowBusyIndicator()
        {
            BusyIndicatorDlg.ShowDialog();
        }
        public static void HideBusyIndicator()
        {
            BusyIndicatorDlg.Close();
        }
        private static void SetWordLicense()
        {
            Aspose.Words.License license = new Aspose.Words.License();
            ASCIIEncoding encoding = new ASCIIEncoding();
            MemoryStream stream = new MemoryStream(encoding.GetBytes(Res.ASPOSE));
            license.SetLicense(stream);
            stream.Close();
        }


        private static void SetCellLicense()
        {
            Aspose.Cells.License license = new Aspose.Cells.License();
            ASCIIEncoding encoding = new ASCIIEncoding();
            MemoryStream stream = new MemoryStream(encoding.GetBytes(Res.ASPOSE));
            license.SetLicense(stream);
            stream.Close();
        }

        public static void SetPDFLicense()
        {
            Aspose.Pdf.License license = new Aspose.Pdf.License();
            ASCIIEncoding encoding = new ASCIIEncoding();
            MemoryStream stream = new MemoryStream(encoding.GetBytes(Res.ASPOSE));
            license.SetLicense(stream);
            stream.Close();
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Uri resourceLocater = new Uri("/BelviRel;component/app.xaml", UriKind.Relative);
            Application.LoadComponent(this, resourceLocater);
        }

        /// <summary>
        /// Application Entry Point.
        /// </summary>
        [STAThread]
        [DebuggerNonUserCode()]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public static void Main()
        {
            var app = new App();
            app.InitializeComponent();
            app.Run();
        }
    }
}
