/*
 * Shows the selected node's BasicInfo through data binding and maps three groups of check boxes to
 * its 제출구분 string, its 작성수준 number (1 or 2) and two bool flags. OnNavigate creates BasicInfo if it
 * is missing, checks boxes to match the stored values, and then attaches Checked handlers that
 * keep each group one-of. Save writes the check boxes back through SaveLiteral. OnLeave reads them
 * the same way, but only compares them with the entity to decide IsDirty.
 */
using DB;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;

namespace BelviRel.Pages.MenuPages
{
    public partial class BasicInfoPage : BaseMenuPage
    {
        /// <summary>
        /// Each list is one group in which at most one box stays checked.
        /// </summary>
        List<CheckBox> _lst제출구분, _lst작성수준, _lst비상대응계획;

        public BasicInfoPage()
        {
            InitializeComponent();
            Title = "사업장 일반현황";
        }

        void HasChanged()
        {
        }

        void SaveLiteral()
        {
            // The first checked box in this order wins, and if none is checked the field becomes
            // null.
            if (ckb제출구분신규.IsChecked == true) SelectedNode.BasicInfo.제출구분 = "신규제출";
            else if (ckb제출구분변경.IsChecked == true) SelectedNode.BasicInfo.제출구분 = "변경제출";
            else if (ckb제출구분재.IsChecked == true) SelectedNode.BasicInfo.제출구분 = "재제출";
            else if (ckb제출구분이행점검.IsChecked == true) SelectedNode.BasicInfo.제출구분 = "이행점검불이행";
            else SelectedNode.BasicInfo.제출구분 = null;

            if (ckb1군.IsChecked == true) SelectedNode.BasicInfo.작성수준 = 1;
            else if (ckb2군.IsChecked == true) SelectedNode.BasicInfo.작성수준 = 2;
            else SelectedNode.BasicInfo.작성수준 = null;

            // Both boxes must have a non-null IsChecked, because .Value is read without a check.
            SelectedNode.BasicInfo.비상대응계획공동제출 = chb공동제출.IsChecked.Value;
            SelectedNode.BasicInfo.비상대응계획단독제출 = chb단독제출.IsChecked.Value;
        }

        public override void Save()
        {
            SaveLiteral();

            // The node is marked complete whenever the page saves, whatever was entered.
            SelectedNode.완료여부 = true;
            base.Save();
        }

        public override void OnNavigate()
        {
            if (SelectedNode.BasicInfo == null)
            {
                // A new BasicInfo starts with both plan flags false and is saved at once, before
                // it is bound.
                var db = new BasicInfo()
                {
                    비상대응계획공동제출 = false,
                    비상대응계획단독제출 = false,
                };
                SelectedNode.BasicInfo = db;

                App.DB.SaveChanges();
            }

            this.DataContext = SelectedNode.BasicInfo;
            // A stored value that matches no case leaves every box in that group as it is.
            switch (SelectedNode.BasicInfo.제출구분)
            {
                case "신규제출": ckb제출구분신규.IsChecked = true; break;
                case "변경제출": ckb제출구분변경.IsChecked = true; break;
                case "재제출": ckb제출구분재.IsChecked = true; break;
                case "이행점검불이행": ckb제출구분이행점검.IsChecked = true; break;
            }
            switch (SelectedNode.BasicInfo.작성수준)
            {
                case 1: ckb1군.IsChecked = true; break;
                case 2: ckb2군.IsChecked = true; break;
            }

            if (SelectedNode.BasicInfo.비상대응계획공동제출 == true) chb공동제출.IsChecked = true;
            if (SelectedNode.BasicInfo.비상대응계획단독제출 == true) chb단독제출.IsChecked = true;

            // The handlers are attached only after the stored values have been applied above, so
            // that initial checking does not run the one-of logic.
            _lst작성수준 = new List<CheckBox>() { ckb1군, ckb2군 };
            foreach (var item in _lst작성수준)
                item.Checked += new RoutedEventHandler(ckb_작성수준Checked);

            _lst제출구분 = new List<CheckBox>() { ckb제출구분신규, ckb제출구분변경, ckb제출구분재, ckb제출구분이행점검 };
            foreach (var item in _lst제출구분)
                item.Checked += new RoutedEventHandler(ckb_제출구분Checked);

            _lst비상대응계획 = new List<CheckBox>() { chb공동제출, chb단독제출 };
            foreach (var item in _lst비상대응계획)
                item.Checked += new RoutedEventHandler(ckb_비상대응계획Checked);

            App.DB.SaveChanges();
        }

        public override void OnInitPage()
        {
        }

        public override bool OnLeave()
        {
            // Builds the same values as SaveLiteral without writing them to the entity. 작성수준 stays
            // null when neither box is checked.
            string 제출구분 = "";
            int? 작성수준 = null;
            bool 비상대응계획1 = false;
            bool 비상대응계획2 = false;

            if (ckb제출구분신규.IsChecked == true) 제출구분 = "신규제출";
            else if (ckb제출구분변경.IsChecked == true) 제출구분 = "변경제출";
            else if (ckb제출구분재.IsChecked == true) 제출구분 = "재제출";
            else if (ckb제출구분이행점검.IsChecked == true) 제출구분 = "이행점검불이행";
            else 제출구분 = null;

            if (ckb1군.IsChecked == true) 작성수준 = 1;
            else if (ckb2군.IsChecked == true) 작성수준 = 2;

            비상대응계획1 = this.chb공동제출.IsChecked.Value;
            비상대응계획2 = this.chb단독제출.IsChecked.Value;

            // 다르면 값을 Dirty설정
            if(SelectedNode.BasicInfo != null &&
                (App.DB.ObjectStateManager.GetObjectStateEntry(SelectedNode.BasicInfo).State == System.Data.EntityState.Modified ||
                SelectedNode.BasicInfo.제출구분 != 제출구분 ||
                SelectedNode.BasicInfo.작성수준 != 작성수준 ||
                SelectedNode.BasicInfo.비상대응계획공동제출 != 비상대응계획1 ||
                SelectedNode.BasicInfo.비상대응계획단독제출 != 비상대응계획2))
                IsDirty = true;

            return base.OnLeave();
        }

        /// <summary>
        /// Unchecking the other boxes raises Unchecked, not Checked, so this handler does not run
        /// again for them.
        /// </summary>
        private void ckb_제출구분Checked(object sender, RoutedEventArgs e)
        {
            foreach (var item in _lst제출구분)
            {
                if (item != sender)
                    item.IsChecked = false;
            }
        }

        private void ckb_작성수준Checked(object sender, RoutedEventArgs e)
        {
            foreach (var item in _lst작성수준)
            {
                if (item != sender)
                    item.IsChecked = false;
            }
        }

        private void ckb_비상대응계획Checked(object sender, RoutedEventArgs e)
        {
            foreach (var item in _lst비상대응계획)
            {
                if (item != sender)
                    item.IsChecked = false;
            }
        }

        /// <summary>
        /// These buttons reset their nullable BasicInfo field to null directly on the entity.
        /// </summary>
        private void btn영향범위주민여부_Click(object sender, RoutedEventArgs e)
        {
            SelectedNode.BasicInfo.영향범위주민여부 = null;
        }

        private void btn화학사고여부_Click(object sender, RoutedEventArgs e)
        {
            SelectedNode.BasicInfo.화학사고여부 = null;
        }

        private void btn작성수준표준여부_Click(object sender, RoutedEventArgs e)
        {
            SelectedNode.BasicInfo.작성수준표준여부 = null;
        }
    }
}
