/*
 * Offers blank Excel form templates for download in two lists, one bound to lstSheet and one to
 * lstHarm1. Each InputSheet pairs a template file name under the application's Template folder
 * with a suggested save name, and the same template can appear in both lists under different save
 * names. A row's download button reads its InputSheet from its DataContext, asks for a target in a
 * save dialog, and copies the template there.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.IO;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// SheetSampleDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SheetSampleDlg : Window
    {
        public SheetSampleDlg()
        {
            InitializeComponent();
            // The lists are built on Loaded, after InitializeComponent has created the lstSheet
            // and lstHarm1 controls they are bound to.
            this.Loaded += SheetSampleDlg_Loaded;
        }

        void SheetSampleDlg_Loaded(object sender, RoutedEventArgs e)
        {
            // These five entries suggest save names starting with 장외; several FilePath values are
            // shared with the second list below.
            List<InputSheet> lst = new List<InputSheet>();
            lst.Add(new InputSheet()
                {
                    Caption = "서식6호 유해화학물질목록및취급량",
                    FilePath = "장외6)유해화학물질 목록 및 취급량.xls",
                    SavePath = "장외6)유해화학물질목록및취급량.xls"

                });
            lst.Add(new InputSheet()
            {
                Caption = "서식8호 장치및설비",
                FilePath = "장외8위해7)장치및설비목록.xls",
                SavePath = "장외8)장치및설비목록.xls"
            });
            lst.Add(new InputSheet()
            {
                Caption = "서식9호 동력기계",
                FilePath = "장외9)동력기계 목록 및 명세.xls",
                SavePath = "장외9)동력기계 목록 및 명세.xls"
            });
            lst.Add(new InputSheet()
            {
                Caption = "서식10호 배관및개스킷",
                FilePath = "장외10)배관 및 개스킷 명세.xls",
                SavePath = "장외10)배관 및 개스킷 명세.xls"
            });
            lst.Add(new InputSheet()
            {
                Caption = "서식11호 안전밸브및파열판",
                FilePath = "장외11위해10)안전밸브 및 파열판 명세.xls",
                SavePath = "장외11)안전밸브 및 파열판 명세.xls"
            });

            lstSheet.ItemsSource = lst;

            // Ten entries for the second list; the first and the third to sixth reuse templates
            // from the list above but suggest save names starting with 위해.
            List<InputSheet> lstHarm1 = new List<InputSheet>();

            lstHarm1.Add(new InputSheet()
                {
                    Caption = "서식6호 유해화학물질목록및취급량",
                    FilePath = "장외6)유해화학물질 목록 및 취급량.xls",
                    SavePath = "위해6)유해화학물질목록및취급량.xls"
                });
            lstHarm1.Add(new InputSheet()
            {
                Caption = "서식7호 기타시설의 기본정보",
                FilePath = "위해7)기타시설의기본정보.xls",
                SavePath = "위해7)기타시설의기본정보.xls"
            });
            lstHarm1.Add(new InputSheet()
            {
                Caption = "서식8호 장치및설비",
                FilePath = "장외8위해7)장치및설비목록.xls",
                SavePath = "위해8)장치및설비목록.xls"
            });
            lstHarm1.Add(new InputSheet()
            {
                Caption = "서식9호 동력기계",
                FilePath = "장외9)동력기계 목록 및 명세.xls",
                SavePath = "위해9)동력기계목록및명세.xls"
            });
            lstHarm1.Add(new InputSheet()
            {
                Caption = "서식10호 배관및개스킷",
                FilePath = "장외10)배관 및 개스킷 명세.xls",
                SavePath = "위해10)배관및개스킷명세.xls"
            });
            lstHarm1.Add(new InputSheet()
            {
                Caption = "서식11호 안전밸브및파열판",
                FilePath = "장외11위해10)안전밸브 및 파열판 명세.xls",
                SavePath = "위해11)안전밸브및파열판명세.xls"
            });
            lstHarm1.Add(new InputSheet()
            {
                Caption = "서식12호 고정식유해감지시설",
                FilePath = "위해12)고정식유해감지시설명세.xls",
                SavePath = "위해12)고정식유해감지시설명세.xls"
            });
            lstHarm1.Add(new InputSheet()
            {
                Caption = "서식13호 방제장비및물품",
                FilePath = "위해13)방제장비및물품의보유현황.xls",
                SavePath = "위해13)방제장비및물품의보유현황.xls"
            });
            lstHarm1.Add(new InputSheet()
            {
                Caption = "서식14호 비정상운전조건에서의연동시스템",
                FilePath = "위해14)비정상운전조건에서의연동시스템.xls",
                SavePath = "위해14)비정상운전조건에서의연동시스템.xls"
            });
            lstHarm1.Add(new InputSheet()
            {
                Caption = "서식15호 방폭전기/계장기계기구",
                FilePath = "위해15)방폭전기계장기구선정기준.xls",
                SavePath = "위해15)방폭전기계장기구선정기준.xls"
            });

            // The this. prefix is needed to reach the lstHarm1 control, because the local list of
            // the same name hides it.
            this.lstHarm1.ItemsSource = lstHarm1;
        }

        private void cmdDownload_Click(object sender, RoutedEventArgs e)
        {
            Button cmd = sender as Button;
            // The button sits inside a row template, so its DataContext is that row's InputSheet.
            InputSheet Sheet = cmd.DataContext as InputSheet;
            // The folder string ends with a backslash so that the template file name can be
            // appended directly.
            string strSourcePath = AppDomain.CurrentDomain.BaseDirectory + @"Template\";
            // An empty FilePath stops here, before the save dialog opens.
            if (string.IsNullOrEmpty(Sheet.FilePath))
            {
                MessageBox.Show("해당서식이 존재하지 않습니다.");
                return;
            }
            SaveFileDialog ofd = new SaveFileDialog();
            ofd.Filter = "Excel Files(*.xls)|*.xls";
            // Presets the suggested file name; the user can still change it in the dialog.
            ofd.FileName = Sheet.SavePath;
            // ShowDialog returns a nullable bool; true means the user confirmed a file name, and
            // cancelling skips the copy.
            if (ofd.ShowDialog().Value == true)
            {
                // The template is copied byte for byte, so the user receives an unmodified blank
                // form. A missing template file or a locked target file is reported in a message box.
                try
                {
                    byte[] bytes = File.ReadAllBytes(strSourcePath + Sheet.FilePath);
                    File.WriteAllBytes(ofd.FileName, bytes);
                }
                catch (IOException ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        
    }

    /// <summary>
    /// Row item for both lists: FilePath names a template inside the Template folder, and SavePath
    /// is the file name the save dialog suggests.
    /// </summary>
    public class InputSheet
    {
        public string Caption { get; set; }
        public string FilePath { get; set; }
        public string SavePath { get; set; }
    }
}
