/*
 * Lets the user view and draw a site boundary on a Google map hosted in a WebBrowser. The caller
 * sets Boundary, Center and ZoomLevel before showing the window. When the page is ready, an
 * existing Boundary is drawn and the map moves to Center at ZoomLevel. Finishing a drawn shape
 * replaces Boundary with the converted points and sets IsDraw, which the caller can read after OK.
 */
using DB;
using DravaLor;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

using BelviRel.Wrapper;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// GoogleMapDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class GoogleMapDlg : Window
    {
        private GoogleWrapper _Wrapper;
        public Point[] Boundary { get; set; }
        public Point Center { get; set; }
        public int ZoomLevel { get; set; }
        public bool IsDraw { get; set; }

        public GoogleMapDlg()
        {
            InitializeComponent();

            this.Loaded += GoogleMapDlg_Loaded;
        }
        private void GoogleMapDlg_Loaded(object sender, RoutedEventArgs e)
        {
            // The page URL comes from the GoogleMapURL app setting and is resolved against the
            // application's base directory, so a relative path points into the install folder.
            _Wrapper = new GoogleWrapper(wbMain, new System.Uri(new System.Uri(System.AppDomain.CurrentDomain.BaseDirectory), System.Configuration.ConfigurationManager.AppSettings["GoogleMapURL"]).AbsoluteUri);
            _Wrapper.GeometryFinish += _Wrapper_GeometryFinish;
            _Wrapper.BrowserReady += (s1, e1) =>
            {
                if (Boundary != null)
                    _Wrapper.DrawPolygonByPoints(Boundary);
                _Wrapper.MoveTo(Center, ZoomLevel);
            };
        }

        private void _Wrapper_GeometryFinish(object sender, Wrapper.GeometryEventArgs e)
        {
            // Boundary holds the result of LonLat2VWorld, not the raw points from the page.
            Boundary = GeoTrans.LonLat2VWorld(e.Points);
            IsDraw = true;
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void btnNormal_Click(object sender, RoutedEventArgs e)
        {
            _Wrapper.SetNormalMode();
        }

        private void btnDraw_Click(object sender, RoutedEventArgs e)
        {
            // Redrawing over an existing boundary needs confirmation. Yes removes the drawn
            // polygon and clears Boundary before entering draw mode; No leaves both unchanged.
            if (Boundary != null)
            {
                if (MessageBox.Show("사업체 영역이 이미 설정되어 있습니다. 다시 설정하시겠습니까?", "주의", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    _Wrapper.RemovePolygon();
                    Boundary = null;
                    _Wrapper.SetDrawMode();
                }
            }
            else
                _Wrapper.SetDrawMode();
        }
    }
}
