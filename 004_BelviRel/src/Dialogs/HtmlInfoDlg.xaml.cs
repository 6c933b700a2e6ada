/*
 * Shows an HTML notice page, chosen by ID, in the WebView2 control wbMain. On Loaded it creates a
 * WebView2 environment with its user data under local application data. Navigation starts only
 * once the core initialization event fires, so ID must be set before the window loads. Checking
 * chkClose writes an empty file named by ID under an HtmlInfo folder beside the executable, then
 * closes the window. Closing disposes the browser control.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// HtmlInfoDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class HtmlInfoDlg : Window
    {
        /// <summary>
        /// Used both as the page file name and as the marker file name.
        /// </summary>
        public int ID { get; set; }

        public HtmlInfoDlg()
        {
            InitializeComponent();
            this.Loaded += HtmlInfoDlg_Loaded;
            this.Closing += HtmlInfoDlg_Closing;
        }

        private void HtmlInfoDlg_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            wbMain?.Dispose();
        }

        private void HtmlInfoDlg_Loaded(object sender, RoutedEventArgs e)
        {
            // Not awaited, so Loaded returns while the environment is still being created.
            InitializeAsync();
        }

        async void InitializeAsync()
        {
            // Subscribed before EnsureCoreWebView2Async so the completion event cannot be missed.
            this.wbMain.CoreWebView2InitializationCompleted += WbMain_CoreWebView2InitializationCompleted;

            string userDataFolder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DRARADOR6");

            var env = await Microsoft.Web.WebView2.Core.CoreWebView2Environment.CreateAsync(userDataFolder: userDataFolder);

            await wbMain.EnsureCoreWebView2Async(env);
        }

        private void WbMain_CoreWebView2InitializationCompleted(object sender, Microsoft.Web.WebView2.Core.CoreWebView2InitializationCompletedEventArgs e)
        {
            // For example, ID 42 requests 42.html under the Notify path.
            string url = @"http://demo.vendor.example/Portal/Notify/" + ID.ToString() + @".html";
            wbMain.CoreWebView2.Navigate(url);
        }

        private void chkClose_Checked(object sender, RoutedEventArgs e)
        {
            if (chkClose.IsChecked.GetValueOrDefault())
            {
                string curPath = AppDomain.CurrentDomain.BaseDirectory + "HtmlInfo";

                if (!System.IO.Directory.Exists(curPath)) System.IO.Directory.CreateDirectory(curPath);

                // File.Create returns an open stream; closing it at once leaves an empty file,
                // e.g. HtmlInfo\42. Any existing file of that name is truncated.
                System.IO.File.Create(curPath + "\\" + ID.ToString()).Close();

                this.Close();
            }
        }
    }
}
