/*
 * Hosts the project's menu tree on the left and shows the page for the selected node on the right.
 * InitTreeMenu creates the project's node tree from the OCAMENU2021 resource if it has none, sets
 * node visibility by the project's 작성수준, binds the tree and selects the GENERAL node. A selection
 * change first asks the active page's OnLeave, then reuses or creates the page named by the node's
 * 주소 and calls OnNavigate. On cancel, a timer puts the old selection back. Pages are cached per
 * node until Reset.
 */
using DB;
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml.Linq;
using System.Xml.XPath;

namespace BelviRel.Pages
{
	/// <summary>
	/// TreeMenuContainerPage.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class TreeMenuContainerPage : UserControl
	{
		/// <summary>
		/// One page instance per node, so a page keeps its state when the user comes back to its
		/// node.
		/// </summary>
		Dictionary<Node, BaseMenuPage> _dicMenu = new Dictionary<Node, BaseMenuPage>();
		Node _OriginalNode;
		/// <summary>
		/// Set when a canceled leave starts restoring the old node, so the selection change that
		/// follows is ignored once.
		/// </summary>
		bool _PreventTreeItemChangeEvent = false;
		BaseMenuPage _ActivePage = null;

		public MainPage MainPage { get; set; }
		public BaseMenuPage ActivePage { get { return _ActivePage; } }


		public void Reset()
		{
			_ActivePage = null;
			_OriginalNode = null;
			_dicMenu.Clear();
		}

        DispatcherTimer _Timer = new DispatcherTimer();
		public TreeMenuContainerPage()
		{
			InitializeComponent();
			tvMain.SelectedItemChanged += tvMain_SelectedItemChanged;
			// A one-millisecond interval lets the restore run shortly after the current selection
			// change has finished.
			_Timer.Interval = new TimeSpan(0, 0, 0, 0, 1);
			_Timer.Tick += new EventHandler(_Timer_Tick);
			grdMenuHeader.Visibility = Visibility.Hidden;
		}

		/// <summary>
		/// Runs once: it stops itself, then re-selects the node that was left.
		/// </summary>
		void _Timer_Tick(object sender, EventArgs e)
		{
			_Timer.Stop();
			_OriginalNode.ItemSelected = true;
		}

		public void InitTreeMenu(Project Project)
		{

			Node selectedNode;

			// The menu tree and thirteen Weather objects, months 1 to 13, are created only for a
			// project whose root node has no children.
			if (Project.Node.Children.Count == 0)
			{
				CreateMenuNode(Project);

				Node baseWeather = App.DB.Nodes.Single(t=>t.프로젝트아이디==App.Project.아이디 && t.노드타입== "WEATHER");

                for (int i=1; i<=13; i++)
                {
                    Weather we = new Weather() {
						Month = i,
						Node = baseWeather
					};
                }
				App.DB.SaveChanges();
			}

			// In a 간이 project every node without the simple flag is collapsed; otherwise those
			// nodes are shown.
			if (Project.작성수준 == "간이") SetTreeViewVisibility(Project.Node, Visibility.Collapsed);
			else SetTreeViewVisibility(Project.Node, Visibility.Visible);

            // The root is made visible after the walk, which may have collapsed it.
            Project.Node.Visibility = System.Windows.Visibility.Visible;
			tvMain.ItemsSource = new DB.Node[] { Project.Node };

			// SelectNode
			foreach (Node n in App.DB.Nodes.Where(t => t.프로젝트아이디 == App.Project.아이디))
				n.ItemSelected = false;

			// All the project's nodes were unselected just above, so only the GENERAL node ends up
			// selected.
			selectedNode = App.DB.Nodes.FirstOrDefault(t => t.프로젝트아이디 == App.Project.아이디 && t.노드타입 == "GENERAL");
			selectedNode.ItemSelected = true;

			tvMain.UpdateLayout();
		}

		private void SetTreeViewVisibility(Node RootNode, Visibility Visibility)
		{
			Stack<Node> stack = new Stack<Node>();
			stack.Push(RootNode);

			while (stack.Count != 0)
			{
				Node current = stack.Pop();

				if (current.간이여부 == false) current.Visibility = Visibility;

				foreach (var child in current.Children)
				{
					stack.Push(child);
				}

			}
		}

		//메뉴 Node 생성.
		private bool CreateMenuNode(Project Project)
		{
			// Uses the same depth-first build as ProcessParentPage, rooted at the project's node.
			// Here an input attribute of "false" clears 입력여부 even for a node with a url.
			string sres = Res.OCAMENU2021;

			try
			{
				Dictionary<XElement, Node> dicMenu = new Dictionary<XElement, Node>();
				XElement xmlMenu = XElement.Parse(sres);

				XElement rootemenu = xmlMenu.XPathSelectElement("/");
				dicMenu.Add(rootemenu, Project.Node);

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

						if (child.Attribute("input") != null && child.Attribute("input").Value == "false") node.입력여부 = false;

						App.DB.Nodes.AddObject(node);
						App.DB.SaveChanges();

						dicMenu.Add(child, node);

					}
				}

				return true;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Searches the tree's items depth-first from the first one and selects the first whose
		/// DataContext is Node; with no match nothing is selected.
		/// </summary>
		private void SelectTreeItem(Node Node)
		{
			//선택하고자 하는 NodeItem을 찾는다.
			Stack<TreeViewItem> stack = new Stack<TreeViewItem>();
			stack.Push(tvMain.Items[0] as TreeViewItem);

			while (stack.Count != 0)
			{
				TreeViewItem current = stack.Pop();

				if (current.DataContext == Node)
				{
					current.IsSelected = true;
					return;
				}

				foreach (TreeViewItem child in current.Items)
				{
					stack.Push(child);
				}
			}

		}

		void tvMain_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			// The handling is queued on the dispatcher, so it runs after the tree has finished its
			// own selection change, and it is skipped while App.Reporting is set.
			this.Dispatcher.BeginInvoke(new Action(() =>
			{
				if (App.Reporting) return;

				if (_PreventTreeItemChangeEvent)
				{
					_PreventTreeItemChangeEvent = false;

				}
				else
				{
					Node node = tvMain.SelectedItem as Node;

					if (node == null) return;

					if (node.주소 != null)
					{
						// These four pages need the project's area, so with 영역 null they only show
						// a message and the tree selection stays on the new node.
						if ((App.Project.영역 == null && (
							node.주소 == "BelviRel.Pages.MenuPages.ProtectTargetPage" ||
							node.주소 == "BelviRel.Pages.MenuPages.EvaluationPage" ||
							node.주소 == "BelviRel.Pages.MenuPages.ScenarioManagePage" ||
							node.주소 == "BelviRel.Pages.MenuPages.SingleComparePage")))
						{
							MessageBox.Show(String.Format("선택하신 {0}은 '사업장 위치 및 주변입지' 메뉴에서 사업장 영역을 설정해야 사용할 수 있습니다.\n사업장 영역을 설정 한후 다시 방문 하세요.", node.타이틀));
						}
						else
						{
							// 현재 페이지에서의 처리(Save or Rollback...)
							if (_ActivePage != null)
							{
								if (_ActivePage.OnLeave() == false)
								{
									// Without an old node nothing is restored; navigation just
									// stops.
									if (e.OldValue != null)
									{
										// 취소 메시지가 나오면 돌아가게 해야 한다.
										_PreventTreeItemChangeEvent = true;
										_OriginalNode = e.OldValue as Node;

										_Timer.Start();
									}
									return;

								}
							}

							BaseMenuPage page;

							if (_dicMenu.ContainsKey(node)) page = _dicMenu[node];
							else
							{
								// Pages are created by type name from the node's url attribute in
								// the BelviRel assembly; the cast gives null if the type is not a
								// BaseMenuPage.
								page = Activator.CreateInstance("BelviRel", node.주소).Unwrap() as BaseMenuPage;
								_dicMenu.Add(node, page);
								page.MainTree = tvMain;
								page.SelectedNode = node;
								page.OnInitPage();
							}

							grdMenuContainer.Children.Clear();
							grdMenuContainer.Children.Add(page);

							_ActivePage = page;
							page.OnNavigate();

							grdMenuHeader.Visibility = Visibility.Visible;
							lblTitle.Text = node.타이틀;

							if (page.CanSave) cmdSave.Visibility = System.Windows.Visibility.Visible;
							else cmdSave.Visibility = System.Windows.Visibility.Hidden;
						}

					}
				}
			}));
		}

		private void cmdSave_Click(object sender, RoutedEventArgs e)
		{
			_ActivePage.Save();
			MessageBox.Show("저장이 완료 되었습니다.");
		}

		private void btnHide_Click(object sender, RoutedEventArgs e)
		{
			// Width 0 hides the tree column; btnShow_Click sets it back to 250.
			grid.ColumnDefinitions[0].Width = new GridLength(0);
			btnHide.Visibility = System.Windows.Visibility.Hidden;
			btnShow.Visibility = System.Windows.Visibility.Visible;
		}

		private void btnShow_Click(object sender, RoutedEventArgs e)
		{
			grid.ColumnDefinitions[0].Width = new GridLength(250);
			btnHide.Visibility = System.Windows.Visibility.Visible;
			btnShow.Visibility = System.Windows.Visibility.Hidden;
		}

		private void cmdReport_Click(object sender, RoutedEventArgs e)
		{
			MainPage.CreateReport(App.Project);
		}



	}

	/// <summary>
	/// Lazily yields every visual descendant of parent that is a T, in depth-first pre-order;
	/// parent itself is not included.
	/// </summary>
	public static class VisualTreeExt
	{
		public static IEnumerable<T> GetDescendants<T>(DependencyObject parent) where T : DependencyObject
		{
			int count = VisualTreeHelper.GetChildrenCount(parent);
			for (int i = 0; i < count; i++)
			{
				DependencyObject child = VisualTreeHelper.GetChild(parent, i);
				if (child is T)
					yield return (T)child;
				foreach (T subItem in GetDescendants<T>(child))
					yield return subItem;
			}
		}

	}

}
