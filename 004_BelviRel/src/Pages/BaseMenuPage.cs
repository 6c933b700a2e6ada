/*
 * Base class for the pages shown in the menu tree's right pane, holding the page lifecycle that
 * TreeMenuContainerPage drives. The container sets MainTree and SelectedNode and calls OnInitPage
 * once when it first creates a page. It then calls OnNavigate each time the page is shown, and
 * OnLeave before switching away, where a false result keeps the user on the page. Saving and
 * discarding both act on the shared App.DB context, and IsDirty marks page changes that the
 * context does not track.
 */
using DB;
using Microsoft.Web.WebView2.Wpf;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BelviRel.Pages
{
    public class BaseMenuPage : UserControl
    {
        /// <summary>
        /// Backing field of CanSave; TreeMenuContainerPage hides its save button when a page sets
        /// this to false.
        /// </summary>
        bool _CanSave = true;

        public TreeView MainTree { get; set; }
        public Node SelectedNode { get; set; }
        public object Data { get; set; }
        public string Title { get; set; }

        //페이지 변경점이 있을경우 true
        public bool IsDirty { get; set; }

        //페이지에서의 적용여부 기본은 true
        public bool CanSave
        {
            get => _CanSave;
            set
            {
                _CanSave = value;
            }
        }

        public virtual void OnNavigate() { }

        protected virtual void RefreshPage() { }

        /// <summary>
        /// Copies the file at TemplatePath joined directly with FileName to the location picked in
        /// the save dialog, so TemplatePath needs its trailing separator; canceling the dialog
        /// copies nothing.
        /// </summary>
        public virtual void TemplateDownLoad(string TemplatePath, string FileName, string DownloadName)
        {
            var dialog = new Microsoft.Win32.SaveFileDialog()
            {
                Filter = "Excel Files(*.xls)|*.xls",
                FileName = DownloadName
            };

            if (dialog.ShowDialog() == true)
            {
                byte[] bytes = System.IO.File.ReadAllBytes(TemplatePath + FileName);
                System.IO.File.WriteAllBytes(dialog.FileName, bytes);
            }
        }

        public virtual bool OnLeave()
        {

            IEnumerable<System.Data.Objects.ObjectStateEntry> modified = App.DB.ObjectStateManager.GetObjectStateEntries(System.Data.EntityState.Modified);
            IEnumerable<System.Data.Objects.ObjectStateEntry> added = App.DB.ObjectStateManager.GetObjectStateEntries(System.Data.EntityState.Added);
            IEnumerable<System.Data.Objects.ObjectStateEntry> deleted = App.DB.ObjectStateManager.GetObjectStateEntries(System.Data.EntityState.Deleted);

            // Only IsDirty or entries in the Modified state raise the prompt. Yes saves, No
            // discards and reloads, and Cancel returns false so the container restores the earlier
            // tree selection. Any other result lets navigation go on.
            if (IsDirty || modified.Count() != 0)
            {
                var result = MessageBox.Show("변경된 사항이 있습니다. 변경된 내용을 저장하고 다른 페이지로 이동하시겠습니까? 아니오를 선택하면 변경된 모든 내용이 상실됩니다.", "주의", MessageBoxButton.YesNoCancel);

                switch (result)
                {
                    case MessageBoxResult.Yes:
                        Save();
                        return true;
                    case MessageBoxResult.No:
                        // RejectChanges reverts the pending context state, and RefreshPage then
                        // reloads whatever the page shows.
                        RejectChanges();
                        RefreshPage();
                        return true;
                    case MessageBoxResult.Cancel:
                        return false;
                    default:
                        return true;
                }
            }

            return true;
        }

        /// <summary>
        /// IsDirty is cleared only after SaveChanges returns, so a failing save leaves it set and
        /// the exception reaches the caller.
        /// </summary>
        public virtual void Save()
        {
            App.DB.SaveChanges();
            IsDirty = false;
        }

        public void RejectChanges()
        {
            // Added objects are detached, since the context's RejectChanges reloads only the
            // stored ones. Any failure is swallowed, and IsDirty then stays set.
            try
            {
                // ToList materializes the entries first, so detaching does not change the sequence
                // while it is enumerated; relationship entries are skipped since they carry no
                // entity.
                foreach (var entry in App.DB.ObjectStateManager.GetObjectStateEntries(EntityState.Added).Where(x => !x.IsRelationship).ToList())
                    App.DB.Detach(entry.Entity);
                App.DB.RejectChanges();
                IsDirty = false;
            }
            catch { }
        }

        public virtual void OnInitPage() { }
        #region Indicator 처리

        /// <summary>
        /// Shows the shared busy indicator with Message. A passed browser control is hidden while
        /// busy, since such controls draw over WPF content and would cover the indicator.
        /// </summary>
        protected void BeginIndicator(string Message, WebBrowser wb = null)
        {
            App.Indicator.BusyContent = Message;
            App.Indicator.IsBusy = true;
            if (wb != null) wb.Visibility = System.Windows.Visibility.Hidden;
        }

        protected void EndIndicator(WebBrowser wb = null)
        {
            App.Indicator.IsBusy = false;
            if (wb != null)
            { 
                wb.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Same as BeginIndicator and EndIndicator, for a WebView2 control.
        /// </summary>
        protected void BeginIndicator2(string Message, WebView2 wb = null)
        {
            App.Indicator.BusyContent = Message;
            App.Indicator.IsBusy = true;
            if (wb != null) wb.Visibility = System.Windows.Visibility.Hidden;
        }

        protected void EndIndicator2(WebView2 wb = null)
        {
            App.Indicator.IsBusy = false;
            if (wb != null) wb.Visibility = System.Windows.Visibility.Visible;
        }
        #endregion

        public virtual void OnKeyDown(object sender, KeyEventArgs e)
        {
            
        }
    }

}
