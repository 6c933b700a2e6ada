/*
 * Builds six sample projects in an observable collection for binding, titled 제목0 to 제목5, with year
 * 2014 and report type 장외.
 */
using DB;
using System;
using System.Collections.ObjectModel;

namespace BelviRel.Pages
{
	public class MainPageResource
	{
		public ObservableCollection<Project> Projects { get; set; }
		public MainPageResource()
		{
			Projects = new ObservableCollection<Project>();
			for (int i = 0; i <= 5; i++)
			{
				Project proj = new Project() { Node = new Node() { 타이틀 = "제목" + i.ToString() }, 해당연도 = 2014, 보고서형태 = "장외", 생성날짜 = DateTime.Now };
				Projects.Add(proj);
			}

		}

	}
}
