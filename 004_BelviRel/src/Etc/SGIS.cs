/*
 * Totals SGIS statistics for a circle or polygon given in VWorld coordinates, by calling the SGIS
 * OpenAPI2 boundary and statistics services. Points are first turned into lon/lat and then into TM
 * through GeoTrans, and every request carries TM coordinates. A boundary request comes first and
 * yields a district-name-to-ratio dictionary for the shape. Each statistics request for the same
 * shape then parses its JSON and weights each district's value by that ratio. Circles up to 4000 m
 * go out as a single 72-point polygon; larger ones are tiled into squares whose weighted totals
 * are scaled and summed.
 */
using Newtonsoft.Json;
using DravaLor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace BelviRel.Etc
{
    /// <summary>
    /// Static helpers with no shared state. Each request creates its own WebClient and blocks the
    /// calling thread until DownloadData returns. Progress text goes through
    /// Host.Dispatcher.BeginInvoke, which queues the update without waiting for it.
    /// </summary>
    public class SGIS
    {
        /// <summary>
        /// Statistics within Radius (m) of a VWorld point. Message gets the names of the districts
        /// counted, or what went wrong when the result is null. The service has no employee
        /// figure, so SGSISType.Employee is left out of the result.
        /// </summary>
        public static Dictionary<SGSISType, int> GetSGISValues(SGSISType[] Types, Point ptVWorldOrg, double Radius, out string Message, Control Host = null)
        {
            // Cleared first. The success paths overwrite it with district names, and the catch
            // overwrites it with the exception text.
            Message = null;
            // Employee is removed before any request, so it never reaches the switches in
            // GetSGISValue, whose default case throws.
            Types = Types.Where(t => t != SGSISType.Employee).ToArray();
            try
            {
                /// radius : 4km;
                /// 250m단위의 통계정보를 제공하니. 기준점에서 4km단위만큼 한다.
                if (Radius <= 4000)
                {
                    // The small-circle path sends the whole circle as one polygon, both for the
                    // boundary request and for each statistics request.
                    var pt = GeoTrans.VWorld2LonLat(ptVWorldOrg);
                    var ptOrg = GeoTrans.Convert(GeoType.GEO, GeoType.TM, pt);
                    List<Point> lstTmpPoints = new List<Point>();
                    // th runs 0, 5, …, 355, giving 72 points. The ring is left open here; the
                    // request builders close it by repeating the first point.
                    for (double th = 0; th < 360; th = th + 5.0)
                    {
                        var tmp = GeoTrans.GetCirclePosition(ptOrg, th, Radius);
                        lstTmpPoints.Add(tmp);
                    }
                    var ptsTM = lstTmpPoints.ToArray();

                    if (Host != null)
                    {
                        // BeginInvoke only queues the text on the UI thread, so the message can
                        // appear after the blocking request below has started.
                        Host.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            App.Indicator.BusyContent = $"요청된 영역에 대한 행정구역 경계정보를 처리하고 있습니다.";
                        }));
                    }
                    // The ratios must be fetched before the statistics loop, because every
                    // district key in a statistics response is looked up in this dictionary.
                    Dictionary<string, double> dicRatio = GetIntersectRatioDictionary(ptsTM);
                    // Lists the district names in the dictionary's order, separated by ", ".
                    Message = string.Join(", ", dicRatio.Keys);

                    Dictionary<SGSISType, int> dicResult = new Dictionary<SGSISType, int>();
                    foreach (var Type in Types)
                    {
                        if (Host != null)
                        {
                            Host.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                // Type is a fresh variable on each foreach iteration, so each
                                // queued message shows its own type even if it runs later.
                                App.Indicator.BusyContent = $"{Type.ToString()}에 대한 통계정보를 처리하고 있습니다.";
                            }));
                        }
                        int iValue = GetSGISValue(Type, ptsTM, dicRatio);
                        // A type listed twice in Types makes Add throw, and the catch then returns
                        // null.
                        dicResult.Add(Type, iValue);
                    }
                    return dicResult;
                }
                else
                {
                    // The large-circle path covers the circle's bounding square with tiles and
                    // queries each tile as a rectangle.
                    var pt = GeoTrans.VWorld2LonLat(ptVWorldOrg);
                    var ptOrg = GeoTrans.Convert(GeoType.GEO, GeoType.TM, pt);
                    List<Point> lstTmpPoints = new List<Point>();
                    for (double th = 0; th < 360; th = th + 5.0)
                    {
                        var tmp = GeoTrans.GetCirclePosition(ptOrg, th, Radius);
                        lstTmpPoints.Add(tmp);
                    }
                    var ptsTM = lstTmpPoints.ToArray();

                    /// 원을 4000m 분할하여 해당 4000m에 대한 정보를 취득한후 합치도록 한다.
                    List<Rect> lstRect = new List<Rect>();
                    // SDIS SGIS API는 대각선방향에 대한 경계 구역을 가져오므로, 4000에 해당하는 폴리곤을 구하기 위해서는 8000으로 한다.
                    double diameter = Radius * 2;
                    // Bounding square of the circle in TM metres, centred on ptOrg.
                    double left = ptOrg.X - Radius;
                    double bottom = ptOrg.Y - Radius;
                    double right = ptOrg.X + Radius;
                    double top = ptOrg.Y + Radius;
                    double step = 8000;
                    // Both loops run ceil(diameter / step) times. For Radius 10000, diameter is
                    // 20000 and 20000/8000 = 2.5, so i and j take 0, 1 and 2, giving 9 tiles.
                    // Radius 4001 gives 2 per axis, and the second tile is only 2 m wide.
                    for (int i = 0; i < diameter / step; i++)
                    {
                        double left2 = left + (i * step);
                        // The last column is clipped to the square's right edge. With Radius
                        // 10000, the third column spans left+16000 to left+20000.
                        double right2 = left2 + step >= right ? right : left2 + step;

                        for (int j = 0; j < diameter / step; j++)
                        {
                            double bottom2 = bottom + (j * step);
                            double top2 = bottom2 + step >= top ? top : bottom2 + step;
                            // The Rect is built from two corners, so the corner order does not
                            // matter. Later code reads TopLeft and BottomRight (Rect's Y grows
                            // downward) and sends them to the service as min and max.
                            lstRect.Add(new Rect(new Point(left2, top2), new Point(right2, bottom2)));
                        }
                    }

                    Dictionary<SGSISType, int> dicResult = new Dictionary<SGSISType, int>();
                    // Names gathers district names across tiles; a district can span several
                    // tiles, so they are made distinct at the end.
                    List<string> Names = new List<string>();
                    foreach (var rect in lstRect)
                    {
                        // 1-based tile position for the progress text. Rect compares by value, so
                        // IndexOf finds this tile.
                        int iIndex = lstRect.IndexOf(rect) + 1;
                        if (Host != null)
                        {
                            Host.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                App.Indicator.BusyContent = $"요청된 영역의 분할된 {iIndex}/{lstRect.Count}번째 영역에 대한 행정구역 경계정보를 처리하고 있습니다.";
                            }));
                        }
                        // Each tile gets its own ratio dictionary, fetched before that tile's
                        // statistics are read.
                        Dictionary<string, double> dicRatio = GetIntersectRatioDictionaryRect(rect);
                        Names.AddRange(dicRatio.Keys);

                        foreach (var Type in Types)
                        {
                            if (Host != null)
                            {
                                Host.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    App.Indicator.BusyContent = $"{iIndex}/{lstRect.Count}번째 영역의 {Type.ToString()}에 대한 통계정보를 처리하고 있습니다.";
                                }));
                            }
                            // Each tile's ratio-weighted total is scaled by 0.7854 and truncated.
                            // A tile total of 10000 adds 7854.
                            int iValue = (int)((double)GetSGISValue(Type, rect, dicRatio) * 0.7854);
                            // The first tile creates the entry for a type, and later tiles add to
                            // it.
                            if (dicResult.ContainsKey(Type)) dicResult[Type] += iValue;
                            else dicResult.Add(Type, iValue);
                        }
                    }
                    Message = string.Join(", ", Names.Distinct());
                    return dicResult;
                }
            }
            catch (Exception Err)
            {
                // Any exception ends the whole call: a failed download, bad JSON, a missing ratio
                // key or a duplicate type. Totals from tiles already summed are discarded.
                Message = Err.Message;
                return null;
            }
        }

        /// <summary>
        /// Statistics within a polygon of VWorld points, each district counted by the share of it
        /// the polygon covers. Null on failure; SGSISType.Employee is left out as above.
        /// </summary>
        public static Dictionary<SGSISType, int> GetSGISValues(SGSISType[] Types, Point[] ptsVWorld, Control Host = null)
        {
            try
            {
                // Each vertex is converted VWorld → lon/lat → TM, the same chain the circle path
                // uses for its centre.
                var ptsTM = ptsVWorld.Select(t => GeoTrans.Convert(GeoType.GEO, GeoType.TM, GeoTrans.VWorld2LonLat(t))).ToArray();
                if (Host != null)
                    Host.Dispatcher.BeginInvoke(new Action(() => { App.Indicator.BusyContent = "요청된 영역에 대한 통계정보를 처리하고 있습니다."; }));
                // The ratios come first, because every statistics lookup below needs them.
                Dictionary<string, double> dicRatio = GetIntersectRatioDictionary(ptsTM);
                Dictionary<SGSISType, int> dicResult = new Dictionary<SGSISType, int>();
                // Employee is filtered here as well. A duplicate type makes Add throw, and the
                // catch turns that into null.
                foreach (var Type in Types.Where(t => t != SGSISType.Employee))
                    dicResult.Add(Type, GetSGISValue(Type, ptsTM, dicRatio));
                return dicResult;
            }
            catch
            {
                // Failure gives null with no message, unlike the circle overload.
                return null;
            }
        }
        /// <summary>
        /// Sends the polygon to the statistics service for one item and returns the ratio-weighted
        /// total, truncated toward zero.
        /// </summary>
        static int GetSGISValue(SGSISType Type, Point[] ptsTM, Dictionary<string, double> dicRatio)
        {
            string strPTS = "";
            // Builds "x1 y1,x2 y2,…," and then closes the ring with the first point again. An
            // empty array throws at ptsTM[0].
            for (int i = 0; i < ptsTM.Length; i++) strPTS += $"{ptsTM[i].X} {ptsTM[i].Y},";
            strPTS += $"{ptsTM[0].X} {ptsTM[0].Y}";

            string item_identifier;
            int base_year;
            // Maps each type to the service's item identifier and base year: 2010 for Population,
            // House and Company, and 2005 for 벼 and 보리.
            switch (Type)
            {
                case SGSISType.Population:
                    item_identifier = "in_to_001";
                    base_year = 2010;
                    break;
                case SGSISType.House:
                    item_identifier = "ga_to_001";
                    base_year = 2010;
                    break;
                case SGSISType.Company:
                    base_year = 2010;
                    item_identifier = "cp9_to_010";
                    break;
                case SGSISType.벼:
                    base_year = 2005;
                    item_identifier = "no_no_002";
                    break;
                case SGSISType.보리:
                    base_year = 2005;
                    item_identifier = "no_no_004";
                    break;
                default:
                    // Any type without a mapping, including Employee if it were passed, throws
                    // here.
                    throw new Exception("SGIS::GetSGISValue => Invalid SGSISType");
            }

            // reqtype=area with a POLYGON((…)) of TM coordinates. The statistics use a different
            // key from the boundary requests.
            string url = $"http://sgis1.kostat.go.kr/OpenAPI2/oaStatistics.do?apikey=YOUR_SGIS_STATISTICS_API_KEY&reqtype=area&value=POLYGON(({strPTS}))&item_identifier={item_identifier}&base_year={base_year}";
            /// 인증 문제 etc를 해결하기 위해 직접 HTTP에 헤더에 실어보낸다.
            System.Net.WebClient wc = new System.Net.WebClient();
            wc.Headers["Accept"] = "text/html,application/xhtml+xml,*/*";
            wc.Headers["Accept-Encoding"] = "identity";
            wc.Headers["Accept-Language"] = "ko-KR";
            wc.Headers["User-Agent"] = "Mozilla/5.0 (Windows NT 6.1; WOW64; Trident/7.0; rv:11.0) like Gecko";
            // Synchronous download; the bytes are decoded as UTF-8 below.
            var arData = wc.DownloadData(url);

            string strJSon = System.Text.Encoding.UTF8.GetString(arData).Trim();
            double dVal = GetSGISValueFromJSON(strJSon, dicRatio);
            // The cast truncates, so a weighted total of 1234.9 becomes 1234.
            return (int)(dVal);
        }
        /// <summary>
        /// Rectangle variant of the call above, with the same item and year mapping. The tiled path
        /// calls it with the rectangle used for its ratio dictionary.
        /// </summary>
        static int GetSGISValue(SGSISType Type, Rect rc, Dictionary<string, double> dicRatio)
        {
            string item_identifier;
            int base_year;
            switch (Type)
            {
                case SGSISType.Population:
                    item_identifier = "in_to_001";
                    base_year = 2010;
                    break;
                case SGSISType.House:
                    item_identifier = "ga_to_001";
                    base_year = 2010;
                    break;
                case SGSISType.Company:
                    item_identifier = "cp9_to_010";
                    base_year = 2010;
                    break;
                case SGSISType.벼:
                    item_identifier = "no_no_002";
                    base_year = 2005;
                    break;
                case SGSISType.보리:
                    item_identifier = "no_no_004";
                    base_year = 2005;
                    break;
                default:
                    throw new Exception("SGIS::GetSGISValue => Invalid SGSISType");
            }

            // Sends TopLeft and then BottomRight; for a Rect built from two corners these are the
            // smaller and the larger X/Y.
            string url = $"http://sgis1.kostat.go.kr/OpenAPI2/oaStatistics.do?apikey=YOUR_SGIS_STATISTICS_API_KEY&reqtype=rect&value=RECTANGLE({rc.TopLeft.X} {rc.TopLeft.Y},{rc.BottomRight.X} {rc.BottomRight.Y})&item_identifier={item_identifier}&base_year={base_year}";
            /// 인증 문제 etc를 해결하기 위해 직접 HTTP에 헤더에 실어보낸다.
            System.Net.WebClient wc = new System.Net.WebClient();
            wc.Headers["Accept"] = "text/html,application/xhtml+xml,*/*";
            wc.Headers["Accept-Encoding"] = "identity";
            wc.Headers["Accept-Language"] = "ko-KR";
            wc.Headers["User-Agent"] = "Mozilla/5.0 (Windows NT 6.1; WOW64; Trident/7.0; rv:11.0) like Gecko";
            var arData = wc.DownloadData(url);

            string strJSon = System.Text.Encoding.UTF8.GetString(arData).Trim();
            double dVal = GetSGISValueFromJSON(strJSon, dicRatio);
            return (int)(dVal);
        }
        /// <summary>
        /// Takes a rectangle in VWorld coordinates, converts it whole to TM and returns the
        /// unweighted sum of district values, or -1 on failure.
        /// </summary>
        static int GetSGISValue(SGSISType Type, Rect rcVWorldBound)
        {
            var pt1 = GeoTrans.VWorld2LonLat(rcVWorldBound);
            var rcTM = GeoTrans.Convert(GeoType.GEO, GeoType.TM, pt1);

            string item_identifier;
            // The switch is outside the try, so an unmapped type throws instead of returning -1.
            switch (Type)
            {
                case SGSISType.Population: item_identifier = "in_to_001"; break;
                case SGSISType.House: item_identifier = "ga_to_001"; break;
                case SGSISType.Company: item_identifier = "cp9_to_010"; break;
                case SGSISType.벼: item_identifier = "no_no_002"; break;
                case SGSISType.보리: item_identifier = "no_no_004"; break;
                default: throw new Exception("SGIS::GetSGISValue => Invalid SGSISType");
            }

            try
            {
                // base_year is fixed at 2010 here for every type, including 벼 and 보리.
                string url = $"http://sgis1.kostat.go.kr/OpenAPI2/oaStatistics.do?apikey=YOUR_SGIS_STATISTICS_API_KEY&reqtype=rect&value=RECTANGLE({rcTM.TopLeft.X} {rcTM.TopLeft.Y},{rcTM.BottomRight.X} {rcTM.BottomRight.Y})&item_identifier={item_identifier}&base_year=2010";
                /// 인증 문제 etc를 해결하기 위해 직접 HTTP에 헤더에 실어보낸다.
                System.Net.WebClient wc = new System.Net.WebClient();
                wc.Headers["Accept"] = "text/html,application/xhtml+xml,*/*";
                wc.Headers["Accept-Encoding"] = "identity";
                wc.Headers["Accept-Language"] = "ko-KR";
                wc.Headers["User-Agent"] = "Mozilla/5.0 (Windows NT 6.1; WOW64; Trident/7.0; rv:11.0) like Gecko";
                var arData = wc.DownloadData(url);

                string strJSon = System.Text.Encoding.UTF8.GetString(arData).Trim();

                // No ratios are applied, so each district in the response counts in full.
                double dVal = GetSGISValueFromJSON(strJSon);
                return (int)(dVal);
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// Sums the item_value of each per-district property in the statistics JSON.
        /// </summary>
        static double GetSGISValueFromJSON(string json)
        {
            // A response that is not a JSON object gives null here, and the next line then throws.
            var obj = JsonConvert.DeserializeObject(json) as Newtonsoft.Json.Linq.JObject;
            var keyValues = obj.Children().ToArray();
            double iTotValue = 0;
            // The first five top-level properties are skipped; only the sixth property onward is
            // read as per-district entries.
            for(int i = 5; i < keyValues.Length; i++)
            {
                var keyValue = keyValues[i].First;
                // item_value must be a JSON string. A number or null gives a null string, which
                // fails TryParse and is skipped.
                string strValue = (keyValue["item_value"] as Newtonsoft.Json.Linq.JValue).Value as string;
                string strKey = (keyValues[i] as Newtonsoft.Json.Linq.JProperty).Name;
                double d;
                if (double.TryParse(strValue, out d)) iTotValue += double.Parse((keyValue["item_value"] as Newtonsoft.Json.Linq.JValue).Value as string);
            }
            return iTotValue;
        }
        /// <summary>
        /// Same walk as above, but each district's value is multiplied by its ratio before it is
        /// summed.
        /// </summary>
        static double GetSGISValueFromJSON(string json, Dictionary<string, double> dicRatio)
        {
            var obj = JsonConvert.DeserializeObject(json) as Newtonsoft.Json.Linq.JObject;
            var keyValues = obj.Children().ToArray();
            double iTotValue = 0;
            for (int i = 5; i < keyValues.Length; i++)
            {
                var keyValue = keyValues[i].First;
                string strValue = (keyValue["item_value"] as Newtonsoft.Json.Linq.JValue).Value as string;
                string strKey = (keyValues[i] as Newtonsoft.Json.Linq.JProperty).Name;
                double d;
                if (double.TryParse(strValue, out d))
                {
                    double val = double.Parse((keyValue["item_value"] as Newtonsoft.Json.Linq.JValue).Value as string);
                    // The property name must match a district name from the boundary response, or
                    // the indexer throws KeyNotFoundException. For example, "1000" with ratio 0.25
                    // adds 250.
                    double ratio = dicRatio[strKey];
                    iTotValue += val * ratio;
                }
            }
            return iTotValue;
        }
        /// <summary>
        /// Returns the four corners in the order BottomLeft, BottomRight, TopRight, TopLeft, a ring
        /// that is not closed, for GeoTrans.GetAreaRatio.
        /// </summary>
        static Point[] GetPolygonFromRect(Rect rc)
        {
            List<Point> lstPoints = new List<Point>();
            lstPoints.Add(new Point(rc.BottomLeft.X, rc.BottomLeft.Y));
            lstPoints.Add(new Point(rc.BottomRight.X, rc.BottomRight.Y));
            lstPoints.Add(new Point(rc.TopRight.X, rc.TopRight.Y));
            lstPoints.Add(new Point(rc.TopLeft.X, rc.TopLeft.Y));
            return lstPoints.ToArray();
        }
        /// <summary>
        /// Asks the boundary service for the districts in the rectangle. It maps each name to
        /// GeoTrans.GetAreaRatio of the rectangle and that district's outline.
        /// </summary>
        static Dictionary<string, double> GetIntersectRatioDictionaryRect(Rect Rect)
        {
            Dictionary<string, double> dic = new Dictionary<string, double>();

            string txt;
            string url = $"http://sgis1.kostat.go.kr/OpenAPI2/oaBoundary.do?apikey=YOUR_SGIS_BOUNDARY_API_KEY&format=geojson&reqtype=rect&value=RECTANGLE({Rect.TopLeft.X} {Rect.TopLeft.Y},{Rect.BottomRight.X} {Rect.BottomRight.Y})";
            /// 인증 문제 etc를 해결하기 위해 직접 HTTP에 헤더에 실어보낸다.
            System.Net.WebClient wc = new System.Net.WebClient();
            wc.Headers["Accept"] = "text/html,application/xhtml+xml,*/*";
            wc.Headers["Accept-Encoding"] = "identity";
            wc.Headers["Accept-Language"] = "ko-KR";
            wc.Headers["User-Agent"] = "Mozilla/5.0 (Windows NT 6.1; WOW64; Trident/7.0; rv:11.0) like Gecko";
            var arData = wc.DownloadData(url);

            txt = System.Text.Encoding.UTF8.GetString(arData).Trim();
            // A response containing "범위" is taken as the out-of-range case, and an empty
            // dictionary is returned.
            if (!txt.Contains("범위"))
            {
                SGISFeatures bds = JsonConvert.DeserializeObject<SGISFeatures>(txt);
                foreach (var feature in bds.Features)
                {
                    if (feature.geometry.type == "Polygon")
                    {
                        // Only the first ring of the coordinates is used; any further rings of the
                        // polygon are ignored.
                        var pts = Util.GetPointsFromJArray(feature.geometry.coordinates.First as Newtonsoft.Json.Linq.JArray);
                        double dRatio = GeoTrans.GetAreaRatio(GetPolygonFromRect(Rect), pts);
                        // Add throws if two Polygon features share a name.
                        dic.Add(feature.properties.Name, dRatio);
                    }
                    else if (feature.geometry.type == "MultiPolygon")
                    {
                        // For a multipolygon, only the part with the largest
                        // GeoTrans.GetPolygonArea is used for the ratio.
                        double dMaxArea = 0;
                        foreach (var polygon in feature.geometry.coordinates)
                        {
                            var pts = Util.GetPointsFromJArray(polygon.First as Newtonsoft.Json.Linq.JArray);
                            // 여러개 폴리곤이 있으면 가장 큰 폴리곤을 사용한다.
                            double dArea = GeoTrans.GetPolygonArea(pts.ToList());
                            // The test is strictly greater, so on equal areas the earlier part
                            // wins. Parts of zero or negative area are never chosen, and if all
                            // are, no entry is added.
                            if (dArea > dMaxArea)
                            {
                                dMaxArea = dArea;
                                double dRatio = GeoTrans.GetAreaRatio(GetPolygonFromRect(Rect), pts);
                                // Overwrites the entry as a larger part is found, and also
                                // replaces any entry already stored under the same name.
                                if (dic.ContainsKey(feature.properties.Name)) dic[feature.properties.Name] = dRatio;
                                else dic.Add(feature.properties.Name, dRatio);
                            }
                        }
                    }
                }
            }
            else
            {
                // no Area:SGIS제공 범위 벗어난 경우
            }
            return dic;
        }
        /// <summary>
        /// Polygon form of the rectangle variant above. It uses the same boundary request, the same
        /// out-of-range check and the same choice of the largest multipolygon part, with ptsTM as
        /// the query shape.
        /// </summary>
        static Dictionary<string, double> GetIntersectRatioDictionary(Point[] ptsTM)
        {
            Dictionary<string, double> dic = new Dictionary<string, double>();

            string strPTS = "";
            for (int i = 0; i < ptsTM.Length; i++) strPTS += $"{ptsTM[i].X} {ptsTM[i].Y},";
            // Closes the ring by repeating the first point, as the statistics request does, so
            // both services receive the same polygon.
            strPTS += $"{ptsTM[0].X} {ptsTM[0].Y}";

            // 경계정보 취득
            string txt;
            string url = $"http://sgis1.kostat.go.kr/OpenAPI2/oaBoundary.do?apikey=YOUR_SGIS_BOUNDARY_API_KEY&format=geojson&reqtype=area&value=POLYGON(({strPTS}))";
            /// 인증 문제 etc를 해결하기 위해 직접 HTTP에 헤더에 실어보낸다.
            System.Net.WebClient wc = new System.Net.WebClient();
            wc.Headers["Accept"] = "text/html,application/xhtml+xml,*/*";
            wc.Headers["Accept-Encoding"] = "identity";
            wc.Headers["Accept-Language"] = "ko-KR";
            wc.Headers["User-Agent"] = "Mozilla/5.0 (Windows NT 6.1; WOW64; Trident/7.0; rv:11.0) like Gecko";
            var arData = wc.DownloadData(url);

            txt = System.Text.Encoding.UTF8.GetString(arData).Trim();

            if(!txt.Contains("범위"))
            {
                SGISFeatures bds = JsonConvert.DeserializeObject<SGISFeatures>(txt);
                foreach (var feature in bds.Features)
                {
                    /// 단순 폴리곤인 경우 도형정보가 Point[][]로 구성되어 있고,
                    /// 다중 폴리곤인 래 도형정보가 Point[][][]로 구성되어 있다.
                    if (feature.geometry.type == "Polygon")
                    {
                        var pts = Util.GetPointsFromJArray(feature.geometry.coordinates.First as Newtonsoft.Json.Linq.JArray);
                        // The ratio is taken against the caller's TM polygon itself, not a
                        // rectangle.
                        double dRatio = GeoTrans.GetAreaRatio(ptsTM, pts);
                        dic.Add(feature.properties.Name, dRatio);
                    }
                    else if (feature.geometry.type == "MultiPolygon")
                    {
                        double dMaxArea = 0;
                        foreach (var polygon in feature.geometry.coordinates)
                        {
                            var pts = Util.GetPointsFromJArray(polygon.First as Newtonsoft.Json.Linq.JArray);
                            // 여러개 폴리곤이 있으면 가장 큰 폴리곤을 사용한다.
                            double dArea = GeoTrans.GetPolygonArea(pts.ToList());
                            if (dArea > dMaxArea)
                            {
                                dMaxArea = dArea;
                                double dRatio = GeoTrans.GetAreaRatio(ptsTM, pts);
                                // Keeps the ratio of the largest part found so far, replacing any
                                // earlier value under this name.
                                if (dic.ContainsKey(feature.properties.Name)) dic[feature.properties.Name] = dRatio;
                                else dic.Add(feature.properties.Name, dRatio);
                            }
                        }
                    }
                }
            }
            else
            {
                // no Area:SGIS 통계청 제공 범위 벗어난 경우
            }
            return dic;
        }
        static Dictionary<string, double> GetIntersectRatioDictionary2(System.Net.WebClient Client, string AccessToken, int MinX, int MinY, int MaxX, int MaxY)
        {
            return null;
        }
    }
}
