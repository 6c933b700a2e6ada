/*
 * Page for a parent process node that lists the child process nodes in a grid and keeps the
 * project's overall process data as JSON in App.Project.총괄공정정보. It also adds, renames and deletes
 * child processes. Adding a process builds a whole node subtree from the PROCESSINFOOCAMENU2021
 * menu resource, saving each node as it goes, and adds a ProcessInfo row when that subtree has a
 * PROCESS_SUMMARY node. OnLeave compares the bound model's JSON with the stored string to decide
 * whether the base class should prompt.
 */
using System;
using DB;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Newtonsoft.Json;
using System.Xml.Linq;
using BelviRel.Dialogs;
using System.Xml.XPath;

namespace BelviRel.Pages
{
    /// <summary>
    /// ProcessParentPage.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ProcessParentPage : BaseMenuPage
    {
        /// <summary>
        /// Model bound to grdTotalProcess; it is loaded in OnNavigate and serialized back in Save
        /// and OnLeave.
        /// </summary>
        ProcessInfoModel _ProcessInfo;
        public ProcessParentPage()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(ProcessParentPage_Loaded);
        }

        void ProcessParentPage_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Writes the model back as JSON and marks the node done before the context is saved.
        /// </summary>
        public override void Save()
        {
            App.Project.총괄공정정보 = JsonConvert.SerializeObject(_ProcessInfo);
            SelectedNode.완료여부 = true;
            base.Save();
        }

        public override void OnNavigate()
        {
            gvMain.ItemsSource = SelectedNode.Children.OrderBy(t=>t.아이디); //자식공정

            bool bIsNull = false;

            // 총괄공정에 json 형식으로 저장됨.
            if (String.IsNullOrEmpty(App.Project.총괄공정정보))
            {
                _ProcessInfo = new ProcessInfoModel();
                bIsNull = true;
            }
            else _ProcessInfo = JsonConvert.DeserializeObject<ProcessInfoModel>(App.Project.총괄공정정보);

            grdTotalProcess.DataContext = _ProcessInfo;

            // A project with no stored data gets an empty model saved at once, which also marks
            // this node done.
            if (bIsNull) this.Save();
        }

        private void cmdAddProcess_Click(object sender, RoutedEventArgs e)
        {
            InputDlg dlg = new Dialogs.InputDlg() { WindowTitle = "공정 신규 추가", Caption = "생성하고자 하는 공정명을 입력하세요.", Input = "" };

            if (dlg.ShowDialog() == true)
            {
                Node processNode;
                String res = Res.PROCESSINFOOCAMENU2021;

                // 입력된 공정에 대한 trees 를 만들고, processNode에 주입해서 새로운 node를 생성한다.
                processNode = CreateMenuNode(dlg.Input, this.SelectedNode, res);


                // SingleOrDefault throws if the new process has more than one PROCESS_SUMMARY
                // child. The ProcessInfo row takes the id of the summary node's parent, which is
                // the new process node, and starts with an empty model as JSON.
                Node fsr = processNode.Children.SingleOrDefault(t => t.노드타입 == "PROCESS_SUMMARY");//취급시설개요
                if (fsr != null)
                {
                    ProcessInfo info = new ProcessInfo()
                    {
                        아이디 = fsr.Parent.아이디,
                        취급시설개요 = JsonConvert.SerializeObject(new ProcessInfoModel())
                    };

                    App.DB.ProcessInfos.AddObject(info);

                    App.DB.SaveChanges();
                }
                // Clearing ItemsSource first makes the grid rebind to the fresh ordered sequence.
                gvMain.ItemsSource = null;
                gvMain.ItemsSource = SelectedNode.Children.OrderBy(t => t.아이디);
            }
        }


        /// <summary>
        /// Walks the menu XML depth-first with a stack. dicMenu maps each element to the Node made
        /// for it, so its children get that node as Parent, and the root maps to ProcessParent.
        /// Each node is saved as soon as it is added. The element whose title is empty takes Name
        /// and is returned; if several have empty titles the last one is returned, and if none do
        /// the result is null.
        /// </summary>
        private Node CreateMenuNode(String Name, Node ProcessParent, String MenuResource)
        {
            Node New공정 = null;
            Dictionary<XElement, Node> dicMenu = new Dictionary<XElement, Node>();
            XElement xmlMenu = XElement.Parse(MenuResource);

            XElement rootemenu = xmlMenu.XPathSelectElement("/");
            dicMenu.Add(rootemenu, ProcessParent);

            Stack<XElement> stack = new Stack<XElement>();

            stack.Push(rootemenu);

            while (stack.Count != 0)
            {
                XElement current = stack.Pop();
                Node parentItem = dicMenu[current];

                var children = current.Nodes();

                foreach (var i in children)
                {
                    XElement child = i as XElement;
                    stack.Push(child);

                    Node node = new Node()
                    {
                        Parent = parentItem,
                        노드타입 = child.Attribute("type").Value,
                        타이틀 = child.Attribute("title").Value,
                        프로젝트아이디 = App.Project.아이디,
                    };

                    if (child.Attribute("url") != null)
                    {
                        node.주소 = child.Attribute("url").Value;
                        node.입력여부 = true;
                    }
                    else node.입력여부 = false;

                    if (child.Attribute("simple") != null) node.간이여부 = true;
                    else node.간이여부 = false;

                    // In a 간이 project, nodes without the simple attribute start hidden.
                    if (App.Project.작성수준 == "간이" && node.간이여부 == false) node.Visibility = Visibility.Hidden;

                    if (String.IsNullOrEmpty(child.Attribute("title").Value))
                    {
                        node.타이틀 = Name;
                        New공정 = node;
                    }
                    App.DB.Nodes.AddObject(node);
                    App.DB.SaveChanges();

                    dicMenu.Add(child, node);

                }
            }

            return New공정;
        }

        private bool SetTreeMenu(TreeViewItem RootItem, Node ProcessNode)
        {
            Stack<Node> stack = new Stack<Node>();
            stack.Push(ProcessNode);

            Dictionary<Node, TreeViewItem> dicLink = new Dictionary<Node, TreeViewItem>();

            while (stack.Count != 0)
            {
                Node current = stack.Pop();
                foreach (var child in current.Children)
                    stack.Push(child);
            }

            return true;
        }

        private void cmdEditProcess_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            Node node = button.DataContext as Node;

            InputDlg dlg = new InputDlg() { WindowTitle = "공정정보 수정", Title = "공정명", Input = node.타이틀 };
            dlg.Owner = App.MainWindow;
            
            if (dlg.ShowDialog() == true)
            {
                node.타이틀 = dlg.Input;
                // The new title is saved at once, outside the page's Save.
                App.DB.SaveChanges();
            }
        }

        private void cmdDeleteProcess_Click(object sender, RoutedEventArgs e)
        {

            Button button = sender as Button;
            Node node = button.DataContext as Node;

            if (MessageBox.Show("선택된 공정을 정말 삭제하시겠습니까?", "경고", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {

                Node[] nodes = node.Children.ToArray();

                // The node is first detached and saved, then its row is deleted by id with raw
                // SQL, and the context forgets it, so no later save (a project delete) updates the
                // row that is gone.
                this.SelectedNode.Children.Remove(node);
                App.DB.SaveChanges();
                App.DB.ExecuteStoreCommand("DELETE FROM Nodes WHERE 아이디 = {0}", node.아이디);
                App.DB.Detach(node);

                MainTree.Items.Refresh();
                gvMain.ItemsSource = SelectedNode.Children.OrderBy(t => t.아이디);
            }
        }

        private void cmdEtcHelp_Click(object sender, RoutedEventArgs e)
        {

        }

        private void optFacilityListType_Checked(object sender, RoutedEventArgs e)
        {

        }



        /// <summary>
        /// A model whose JSON differs from the stored string marks the page dirty so the base
        /// prompt appears. Serialization errors are ignored and the base check still runs.
        /// </summary>
        public override bool OnLeave()
        {
            try
            {
                string json = JsonConvert.SerializeObject(_ProcessInfo);
                if (App.Project.총괄공정정보 != json) IsDirty = true;
            }
            catch
            {
            }
            return base.OnLeave();

        }
    }
}
