/*
 * A window whose busy indicator shows a map-loading message while it is open. Loaded turns the
 * indicator on and Closing turns it off, so it only spins between those two events.
 */
using System.Windows;
using System.Windows.Controls;

namespace BelviRel.Dialogs
{
  /// <summary>
  /// BusyIndicatorDlg.xaml에 대한 상호 작용 논리
  /// </summary>
  public partial class BusyIndicatorDlg : Window
  {
    public BusyIndicatorDlg()
    {
      InitializeComponent();

      this.Loaded += new RoutedEventHandler(BusyIndicatorDlg_Loaded);
      this.Closing += new System.ComponentModel.CancelEventHandler(BusyIndicatorDlg_Closing);
    }

    void BusyIndicatorDlg_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      this.MainBusyIndicator.IsBusy = false;
    }

    void BusyIndicatorDlg_Loaded(object sender, RoutedEventArgs e)
    {
      this.MainBusyIndicator.BusyContent = "지도를 가져오고 있습니다.";
      this.MainBusyIndicator.IsBusy = true;
    }
  }
}
