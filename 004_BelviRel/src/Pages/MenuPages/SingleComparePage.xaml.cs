/*
 * Shows the current project's change-submission comparisons in a grid and draws the selected one
 * on a WebView2 map through EdgeBrowserWrapper. OnInitPage creates the wrapper only when the
 * network check passes. Its BrowserReady handler centres the map on the project boundary, and its
 * Initialized handler draws that boundary and loads the grid. Selecting a row rebuilds the
 * per-category distances, polygons and facility lists, then the category handler redraws circles,
 * markers and total-area polygons from that shared state. Each map object is tracked by a GUID
 * string so it can be removed before the next draw. The report and PDF buttons generate on a
 * background task and send messages back through the Dispatcher.
 */
using DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BelviRel.Dialogs;
using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.IO;
using Microsoft.Web.WebView2.Wpf;

namespace BelviRel.Pages.MenuPages
{
	/// <summary>
	/// SingleComparePage.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class SingleComparePage : BaseMenuPage
	{
		/// <summary>
		/// Categories loaded into _dicCurrentChange and _dicTotal on each selection; only these two
		/// keys ever exist, so the worst-case branches of the switch below are not reached from
		/// this array.
		/// </summary>
		static private CompareCategory[] Categoris = new CompareCategory[] { CompareCategory.독성대안, CompareCategory.화재폭발대안 };		

		/// <summary>
		/// Created in OnInitPage only after the network check succeeds; every drawing method calls
		/// through it.
		/// </summary>
		private EdgeBrowserWrapper _Helper;

		private ObservableCollection<ConsequenceCompare> _lstCompare = new ObservableCollection<ConsequenceCompare>();

		/// <summary>
		/// GUID ids of the markers and circles on "vectorLayer"; null means nothing is drawn, and
		/// ClearContents resets them so a stale id is not removed twice.
		/// </summary>
		private string _CurrentMarker = null;
		private string _ChangeMarker = null;
		private string _CurrentCircle = null;
		private string _ChangeCircle = null;

		/// <summary>
		/// Set by SetObjectVisibility from the change type; DrawTotal reads _bDrawTotal to decide
		/// whether total-area polygons appear.
		/// </summary>
		private bool _bDrawCurrent;
		private bool _bDrawChange;
		private bool _bDrawTotal;
		private bool _bDrawProtect;

		/// <summary>
		/// Rebuilt on every row selection, so entries always belong to the selected comparison.
		/// </summary>
		private Dictionary<CompareCategory, CompareResult> _dicCurrentChange = new Dictionary<CompareCategory, CompareResult>(); // 각 Category별 현재,변경설비의 영향범위 정보
		/// <summary>
		/// A category has an entry only when its stored JSON is non-empty; each Point[] becomes one
		/// polygon.
		/// </summary>
		private Dictionary<CompareCategory, List<Point[]>> _dicTotal = new Dictionary<CompareCategory, System.Collections.Generic.List<System.Windows.Point[]>>(); // 각 Category별 총괄대상물(Facility 아님)의 영향범위 정보

		/// <summary>
		/// Facilities of the selected comparison, split by 변경타입 ("현재" versus anything else) and
		/// ordered by id; DrawMarker uses only the first of each list.
		/// </summary>
		private ObservableCollection<EvaluationFacility> _lstCurrent = new ObservableCollection<EvaluationFacility>();
		private ObservableCollection<EvaluationFacility> _lstChange = new ObservableCollection<EvaluationFacility>();

		/// <summary>
		/// Marker ids added by DrawProtect, removed on the next DrawProtect or ClearContents.
		/// </summary>
		private List<string> _lstProtectMarker = new List<string>();
		private List<string> _lstProtectBorder = new List<string>();

		/// <summary>
		/// Polygon ids added by DrawTotal, removed before every redraw.
		/// </summary>
		private List<string> _TotalVectors = new List<string>();

		public SingleComparePage()
		{
			InitializeComponent();
		}

		public override void OnInitPage()
		{
			// Without a connection the page returns before creating _Helper, so no map events ever
			// fire.
			if (!Util.CheckNet())
			{
				MessageBox.Show("인터넷이 연결되지 않은 상태에서는 지도관련 기능을 사용할 수 없습니다.\n인터넷 연결을 확인해 주세요");
				return;
			}

			// The indicator stays up until the Initialized handler, or BrowserReady when no
			// boundary exists, ends it.
			BeginIndicator2("지도를 가져오고 있습니다", wbMain);
			_Helper = new EdgeBrowserWrapper(wbMain, App.MapURL);
			_Helper.BrowserReady += _Helper_BrowserReady;
			_Helper.Initialized += _Helper_Initialized;
		}

		private void _Helper_Initialized(object sender, EventArgs e)
		{
			EndIndicator2(wbMain);

			// A 구글지도 value of false selects "V"; any other value selects "G".
			_Helper.SetMapType(App.Project.구글지도 == false ? "V" : "G");
			_Helper.ShowLegend();
			// The boundary string is parsed into points and drawn with a red outline and a gold
			// fill at 0.2 opacity.
			if ( App.Project.영역 != null )
				_Helper.AddPolygon("vectorLayer", "Boundary", Util.GetPointsFromString(App.Project.영역), Colors.Red, 2, Colors.Gold, 0.2);

			_lstCompare.Clear();
			// Rows typed "총괄" are excluded; records created by cmdAddCompare have 타입 "" and
			// therefore appear.
			var lstCompare = App.DB.ConsequenceCompares.Where(t => t.보고서아이디 == App.Project.아이디 && t.타입 != "총괄");
			foreach (var Compare in lstCompare)
				_lstCompare.Add(Compare);
			gvCompare.ItemsSource = _lstCompare;
		}

		private void _Helper_BrowserReady(object sender, EventArgs e)
		{
			if (App.Project.영역 != null)
			{
				var center = Util.GetPolygonCenter(Util.GetPointsFromString(App.Project.영역));
				// Centres on the boundary polygon's centre; 줌레벨.Value throws if no zoom level is
				// stored.
				_Helper.InitMap(center.X, center.Y, App.Project.줌레벨.Value);
			}
			else
			{
				MessageBox.Show("사업장 영역이 설정되지 않았습니다. 영역을 먼저 설장해 주세요.");
				EndIndicator2(wbMain);
			}
		}

		private void cmdAddCompare_Click(object sender, RoutedEventArgs e)
		{
			var dlg = new AddCompareDlg() { IsNew = true };
			dlg.Owner = App.MainWindow;
			if ( dlg.ShowDialog() == true )
			{
				// Every distance starts at -1, which DrawComapre treats as "no circle". 판정결과 is
				// left unset, so selecting the new row disables the category box and clears the
				// map until it is evaluated.
				var Compare = new ConsequenceCompare()
				{
					보고서아이디 = App.Project.아이디,
					제목 = dlg.Name,
					날짜 = dlg.Date,
					변경형태 = (int)dlg.ChangeType,
					현설비독성최악영향범위 = -1,
					변경설비독성최악영향범위 = -1,
					현설비독성대안영향범위 = -1,
					변경설비독성대안영향범위 = -1,
					현설비화재폭발최악영향범위 = -1,
					변경설비화재폭발최악영향범위 = -1,
					현설비화재폭발대안영향범위 = -1,
					변경설비화재폭발대안영향범위 = -1,
					타입 = ""
				};

				_lstCompare.Add(Compare);
				App.DB.ConsequenceCompares.AddObject(Compare);
				App.DB.SaveChanges();
			}
		}

		private void cmdEdit_Click(object sender, RoutedEventArgs e)
		{
			var button = sender as Button;
			var Compare = button.DataContext as ConsequenceCompare;
			
			// The dialog edits the bound entity in place; nothing is copied back here.
			var dlg = new SingleCompareDlg() { Compare = Compare };
			dlg.Owner = App.MainWindow;
			if ( dlg.ShowDialog() == true )
			{
				// Passing null is safe because the handler ignores its event args. It redraws
				// whatever row is selected, which may differ from the row whose button was
				// pressed.
				gvCompare_SelectionChanged(gvCompare, null);
				App.DB.SaveChanges();
			}
		}

		private void cmdDelete_Click(object sender, RoutedEventArgs e)
		{
			var button = sender as Button;
			var Compare = button.DataContext as ConsequenceCompare;

			if ( MessageBox.Show($"선택된 변경재출평가건을 정말 삭제하시겠습니까?", "주의", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
			{
				// The entity is removed from the object set and the grid, and the removal is
				// persisted only by SaveChanges.
				App.DB.ConsequenceCompares.DeleteObject(Compare);
				_lstCompare.Remove(Compare);
				App.DB.SaveChanges();
			}
		}

		private void gvCompare_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			var Compare = gvCompare.SelectedItem as ConsequenceCompare;
			// An empty selection leaves the map as it was.
			if (Compare == null)
				return;

			// An unevaluated comparison has no results to show, so the map is emptied and the
			// category box is locked.
			if ( Compare.판정결과 == null )
			{
				cbCategory.IsEnabled = false;
				ClearContents();
			}
			else
			{
				cbCategory.IsEnabled = true;
				SetObjectVisibility(Compare);
				// Flags and protection markers are set before the category redraw below, which
				// reads _bDrawTotal.
				DrawProtect(Compare);

				_lstCurrent.Clear();
				_lstChange.Clear();

				foreach (var facility in App.DB.EvaluationFacilities.Where(t => t.변경제출아이디 == Compare.아이디).OrderBy(t => t.아이디))
				{
					if (facility.변경타입 == "현재")
						_lstCurrent.Add(facility);
					else
						_lstChange.Add(facility);

				}

				_dicCurrentChange.Clear();
				_dicTotal.Clear();
				// For example, for 독성대안 the entry gets CurrentDist = 현설비독성대안영향범위 and ChangeDist =
				// 변경설비독성대안영향범위, plus that category's total-area polygons if JSON is stored.
				foreach (var cat in Categoris)
				{
					switch (cat)
					{
						case CompareCategory.독성최악:
							_dicCurrentChange.Add(cat, new CompareResult() { Category = cat, CurrentDist = Compare.현설비독성최악영향범위, ChangeDist = Compare.변경설비독성최악영향범위 });
							if ( !String.IsNullOrEmpty(Compare.독성최악총괄영향범위 ))
								_dicTotal.Add(cat, JsonConvert.DeserializeObject<List<Point[]>>(Compare.독성최악총괄영향범위));
							break;
						case CompareCategory.독성대안:
							_dicCurrentChange.Add(cat, new CompareResult() { Category = cat, CurrentDist = Compare.현설비독성대안영향범위, ChangeDist = Compare.변경설비독성대안영향범위 });
							if (!String.IsNullOrEmpty(Compare.독성대안총괄영향범위))
								_dicTotal.Add(cat, JsonConvert.DeserializeObject<List<Point[]>>(Compare.독성대안총괄영향범위));
							break;
						case CompareCategory.화재폭발최악:
							_dicCurrentChange.Add(cat, new CompareResult() { Category = cat, CurrentDist = Compare.현설비화재폭발최악영향범위, ChangeDist = Compare.변경설비화재폭발최악영향범위 });
							if (!String.IsNullOrEmpty(Compare.화재폭발최악총괄영향범위))
								_dicTotal.Add(cat, JsonConvert.DeserializeObject<List<Point[]>>(Compare.화재폭발최악총괄영향범위));
							break;
						case CompareCategory.화재폭발대안:
							_dicCurrentChange.Add(cat, new CompareResult() { Category = cat, CurrentDist = Compare.현설비화재폭발대안영향범위, ChangeDist = Compare.변경설비화재폭발대안영향범위 });
							if (!String.IsNullOrEmpty(Compare.화재폭발대안총괄영향범위))
								_dicTotal.Add(cat, JsonConvert.DeserializeObject<List<Point[]>>(Compare.화재폭발대안총괄영향범위));
							break;
						default:
							throw new Exception("SingleComparePage::cbCategory_SelectionChanged => Invalid Category");
					}
				}

				// All drawing goes through the category handler, so the selection and the category
				// change share one redraw path.
				cbCategory_SelectionChanged(cbCategory, null);
			}
		}

		private void SetObjectVisibility(ConsequenceCompare Compare)
		{
			_bDrawProtect = false;

			// An unlisted change type leaves all three flags as the previous selection set them.
			switch ((ChangeType)Compare.변경형태)
			{
				case ChangeType.신규설비설치:
					_bDrawTotal = true;
					_bDrawCurrent = false;
					_bDrawChange = true;
					break;
				case ChangeType.기존설비위치변경:
				case ChangeType.기존설비위치미변경:
					_bDrawTotal = true;
					_bDrawCurrent = true;
					_bDrawChange = true;
					break;
				case ChangeType.영업허가자품목추가:
					_bDrawTotal = false;
					_bDrawCurrent = true;
					_bDrawChange = true;
					break;
			}
		}

		private void cbCategory_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			var Compare = gvCompare.SelectedItem as ConsequenceCompare;
			if (Compare != null)
			{
				DrawComapre(Compare);
				DrawTotal(Compare);
				// SelectedIndex is cast directly to CompareCategory, so the combo box item order
				// must match the enum order.
				lblCategoryResult.Text = GetCategoryResultString(Compare, (CompareCategory)cbCategory.SelectedIndex);
			}
		}

		private string GetCategoryResultString(ConsequenceCompare Compare, CompareCategory Category)
		{
			bool value;

			switch (Category)
			{
				case CompareCategory.독성최악:
					// .Value throws when this category's verdict is null.
					value = Compare.독성최악판정결과.Value;
					break;
				case CompareCategory.독성대안:
					value = Compare.독성대안판정결과.Value;
					break;
				case CompareCategory.화재폭발최악:
					value = Compare.화재폭발최악판정결과.Value;
					break;
				case CompareCategory.화재폭발대안:
					value = Compare.화재폭발대안판정결과.Value;
					break;
				default:
					throw new Exception("SingleComparePage::GetCategoryResultString => Invalid Category");
			}

			// A true verdict reads "total impact range expanded", false "not expanded".
			return (value ? "총괄영향범위 확대" : "총괄영향범위 미확대");
		}

		private void ClearContents()
		{
			if (_CurrentCircle != null)
			{
				_Helper.RemoveVector("vectorLayer", _CurrentCircle);
				_CurrentCircle = null;
			}

			if (_ChangeCircle != null)
			{
				_Helper.RemoveVector("vectorLayer", _ChangeCircle);
				_ChangeCircle = null;
			}

			if (_CurrentMarker != null)
			{
				_Helper.RemoveMarker("vectorLayer", _CurrentMarker);
				_CurrentMarker = null;
			}

			if (_ChangeMarker != null)
			{
				_Helper.RemoveMarker("vectorLayer", _ChangeMarker);
				_ChangeMarker = null;
			}

			// Total-area polygons and protection markers are removed as well, leaving only the
			// boundary and legend.
			foreach (var item in _TotalVectors)
				_Helper.RemoveVector("vectorLayer", item);
			_TotalVectors.Clear();

			foreach ( var marker in _lstProtectMarker )
				_Helper.RemoveMarker("vectorLayer", marker);
			_lstProtectMarker.Clear();
		}

		private void DrawComapre(ConsequenceCompare Compare)
		{
			// Empty until a row with a verdict has been selected.
			if (_dicCurrentChange.Count == 0)
				return;

			DrawMarker(Compare);
			
			var category = (CompareCategory)cbCategory.SelectedIndex;
			// The indexer throws if the combo box selects a category not loaded from Categoris.
			var compareResult = _dicCurrentChange[category];

			if (_CurrentCircle != null)
			{
				_Helper.RemoveVector("vectorLayer", _CurrentCircle);
				_CurrentCircle = null;
			}

			// The current circle is skipped when its distance is -1, when there are no
			// coordinates, or for a new installation, which has no existing facility. For example,
			// CurrentDist 150 and ChangeDist -1 draw only a blue circle of radius 150 at 현설비X/Y.
			if (compareResult.CurrentDist != -1 && Compare.현설비X != null)
			{
				if ( Compare.변경형태 != (int)ChangeType.신규설비설치 )
				{
					_CurrentCircle = Guid.NewGuid().ToString();
					_Helper.AddCircle("vectorLayer", _CurrentCircle, Compare.현설비X.Value, Compare.현설비Y.Value, compareResult.CurrentDist, Colors.Blue, 2, Colors.Transparent, 0);
				}
			}

			if (_ChangeCircle != null)
			{
				_Helper.RemoveVector("vectorLayer", _ChangeCircle);
				_ChangeCircle = null;
			}

			// The changed facility is drawn as a red outline with a transparent fill.
			if (compareResult.ChangeDist != -1 && Compare.변경설비X != null)
			{
				_ChangeCircle = Guid.NewGuid().ToString();
				_Helper.AddCircle("vectorLayer", _ChangeCircle, Compare.변경설비X.Value, Compare.변경설비Y.Value, compareResult.ChangeDist, Colors.Red, 2, Colors.Transparent, 0);
			}
		}
		private void DrawMarker( ConsequenceCompare Compare)
		{
			var facility = _lstCurrent.FirstOrDefault();
			var cFacility = _lstChange.FirstOrDefault();

			if ( facility != null )
			{
				if (_CurrentMarker != null)
				{
					_Helper.RemoveMarker("vectorLayer", _CurrentMarker);
					_CurrentMarker = null;
				}

				string title;
				// Product additions keep the same facility, so its marker is labelled as the
				// target rather than "before relocation".
				if (Compare.변경형태 == (int)ChangeType.영업허가자품목추가)
					title = "대상설비";
				else
					title = "위치변경전";

				_CurrentMarker = Guid.NewGuid().ToString();
				_Helper.AddMarker("vectorLayer", _CurrentMarker, facility.X.Value, facility.Y.Value, title, "./Images/Map_Facility_Blue.png", true);
			}
			else
			{
				if ( _CurrentMarker != null )
					_Helper.RemoveMarker("vectorLayer", _CurrentMarker);
			}
			
			if (cFacility != null)
			{
				if (_ChangeMarker != null)
				{
					_Helper.RemoveMarker("vectorLayer", _ChangeMarker);
					_ChangeMarker = null;
				}

				string title = "";
				// Only a new installation or a relocation gets a changed-facility marker; other
				// types leave the title empty and draw nothing after removing the old marker.
				if (Compare.변경형태 == (int)ChangeType.신규설비설치)
					title = "신규설비";
				else if (Compare.변경형태 == (int)ChangeType.기존설비위치변경)
					title = "위치변경후";
	
					
				if (title != "")
				{
					if (cFacility.X != null)
					{
						_ChangeMarker = Guid.NewGuid().ToString();
						_Helper.AddMarker("vectorLayer", _ChangeMarker, cFacility.X.Value, cFacility.Y.Value, title, "./Images/Map_Facility_Red.png", true);
					}
				}
			}
			else
			{
				if ( _ChangeMarker != null )
				{
					_Helper.RemoveMarker("vectorLayer", _ChangeMarker);
					_ChangeMarker = null;
				}
			}
		}

		private void DrawTotal(ConsequenceCompare Compare)
		{
			// The old polygons are cleared before the early returns, so switching to a row or
			// category without total data still empties the map.
			foreach ( var vectorId in _TotalVectors )
				_Helper.RemoveVector("vectorLayer", vectorId);
			_TotalVectors.Clear();
			
			if (!_bDrawTotal || _dicTotal.Count == 0)
				return;

			var category = (CompareCategory)cbCategory.SelectedIndex;
			List<Point[]> total;
			if (!_dicTotal.TryGetValue(category, out total))
				return;
			foreach ( var pts in total )
			{
				var vectorId = Guid.NewGuid().ToString();
				// The fill opacity is 0, so only the yellow outline is visible.
				_Helper.AddPolygon("vectorLayer", vectorId, pts, Colors.Yellow, 2, Colors.Red, 0);
				_TotalVectors.Add(vectorId);
			}
		}

		/// <summary>
		/// The protection targets of the compare's project, as markers like SiteLocationPage draws
		/// them; the previous ones are removed first.
		/// </summary>
		private void DrawProtect(ConsequenceCompare Compare)
		{
			foreach ( var marker in _lstProtectMarker )
				_Helper.RemoveMarker("vectorLayer", marker);
			_lstProtectMarker.Clear();

			// Targets are matched through their node's project id against the comparison's report
			// id; targets without X are skipped.
			foreach (ProtectTarget Target in App.DB.ProtectTargets.Where(t => t.Node.프로젝트아이디 == Compare.보고서아이디))
			{
				if (Target.X != null)
				{
					string MarkerID = Guid.NewGuid().ToString();
					_Helper.AddMarker("vectorLayer", MarkerID, Target.X.Value, Target.Y.Value, Target.명칭, "./Images/Protect.png", true);
					_lstProtectMarker.Add(MarkerID);
				}
			}
		}

		private void cmdReport_Click(object sender, RoutedEventArgs e)
		{
			// ToList materialises the rows on the UI thread before the background task uses them.
			// Unlike the PDF path, no evaluation check is made.
			var Compares = App.DB.ConsequenceCompares.Where(t => t.보고서아이디 == App.Project.아이디 && t.타입 != "총괄").ToList();
			if ( Compares.Count == 0 )
			{
				MessageBox.Show("최소 한개 이상의 변경제출 시나리오를 작성하십시요.");
				return;
			}

			BeginIndicator2("보고서를 생성하고 있습니다.", wbMain);
			Task.Factory.StartNew(() =>
			{
				try
				{
					ChangeReport2.CreateBasicReport(App.Project, Compares);
				}
				catch (Exception ex)
				{
					// The message box is shown on the UI thread via the Dispatcher, since this
					// catch runs on a pool thread.
					Dispatcher.BeginInvoke(new Action(() => { MessageBox.Show(ex.Message); }));
				}
				finally
				{
					Dispatcher.BeginInvoke(new Action(() =>
					{
						EndIndicator2(wbMain);
					}));
				}
			});
		}

		private void cmdPDF_Click(object sender, RoutedEventArgs e)
		{
			var Compares = App.DB.ConsequenceCompares.Where(t => t.보고서아이디 == App.Project.아이디 && t.타입 != "총괄").ToList();
			if (Compares.Count == 0)
			{
				MessageBox.Show("최소 한개 이상의 변경제출 시나리오를 작성하십시요.");
				return;
			}
			// The PDF requires every comparison to be evaluated; the titles of unevaluated ones
			// are listed instead.
			var lst = Compares.Where(t=>t.판정결과 == null);
			if ( lst.Count() != 0 )
			{
				string str = "";
				foreach (var item in lst)
					str += "- " + item.제목 + "\n";
				MessageBox.Show("아래의 시나리오가 평가가 완료되지 않았습니다. 먼저 평가를 수행해 주세요\n" + str);
				return;
			}

			BeginIndicator2("보고서를 생성하고 있습니다.", wbMain);
			Task.Factory.StartNew(() =>
			{
				try
				{
					ChangeReport2.CreatePDF(App.Project, Compares);
				}
				catch (System.IO.IOException)
				{
					// An IOException is reported as the total-impact PDF already being open.
					this.Dispatcher.BeginInvoke(new Action(() => { MessageBox.Show("총괄영향범위 PDF가 이미 열려 있습니다. 닫고 다시 시도해 주세요."); }));
				}
				catch (System.OutOfMemoryException)
				{
					this.Dispatcher.BeginInvoke(new Action(() => { MessageBox.Show("변경제출 시나리오가 너무 많아 메모리 부족으로 보고서를 생성할 수 없습니다."); }));
				}
				catch ( Exception ex )
				{
					this.Dispatcher.BeginInvoke(new Action(() =>
					{
						// Exceptions whose message contains "Null" are reported as a missing
						// alternative evaluation; any other exception is rethrown inside the
						// dispatcher callback, so it surfaces on the UI thread.
						if (ex.Message.Contains("Null"))
							MessageBox.Show("변경제출 시나리오 중 대안평가가 수행되지 않은 설비가 있습니다.\n대안평가를 수행 후 PDF를 출력하십시요.");
						else
							throw ex;
					}));
				}
				finally
				{
					// Runs after any catch, so the indicator is always removed.
					this.Dispatcher.BeginInvoke(new Action(() =>
					{
						EndIndicator2(wbMain);
					}));
				}
			});
		}
	}
}
