using System;
using System.Linq;
using Aspose.Words;
using Aspose.Words.Tables;
using Aspose.Words.Fields;

namespace BelviRel
{
    public static class AsposeTableMergeHelper
    {
        /// <summary>
        /// Returns the table that holds the "TableStart:" merge field whose name matches regionName
        /// exactly. The match is ordinal and case-sensitive, and the first match inside a table
        /// wins.
        /// </summary>
        public static Table GetTableForRegion(Document doc, string regionName)
        {
            NodeCollection fieldStarts = doc.GetChildNodes(NodeType.FieldStart, true);
            foreach (FieldStart start in fieldStarts)
            {
                if (start.FieldType != Aspose.Words.Fields.FieldType.FieldMergeField)
                    continue;

                FieldMergeField fmf = (FieldMergeField)start.GetField();
                string fieldName = fmf.FieldName;
                if (fieldName == null)
                    continue;

                if (fieldName.StartsWith("TableStart:", StringComparison.Ordinal))
                {
                    // 1) "TableStart:" 이후 부분(= 실제 리전명)만 추출
                    string foundRegionName = fieldName.Substring("TableStart:".Length);

                    // 2) 우리가 찾는 리전명과 정확히 일치하면 (string.Equals)
                    if (string.Equals(foundRegionName, regionName, StringComparison.Ordinal))
                    {
                        // A matching start field that is outside any table is skipped, and the
                        // search goes on.
                        Node parent = start.GetAncestor(NodeType.Table);
                        if (parent != null)
                            return (Table)parent;
                    }
                }
            }

            // This throws instead of returning null, so callers never get a missing table.
            throw new InvalidOperationException(
                "지정한 리전의 표를 찾지 못했습니다: " + regionName
            );
        }

        /// <summary>
        /// Vertically merges runs of equal trimmed text in one column, from row headerRowCount
        /// down. The column index is checked only against the first row, so the table must have at
        /// least one row.
        /// </summary>
        public static void MergeSameValuesVertically(Table table, int columnIndex, int headerRowCount)
        {
            if (table == null)
                throw new ArgumentNullException("table");
            if (columnIndex < 0 || columnIndex >= table.Rows[0].Cells.Count)
                throw new ArgumentOutOfRangeException("columnIndex");

            int startDataRow = headerRowCount;             // 실제 값 시작
            int lastDataRow = table.Rows.Count - 1;      // 표 맨 밑 행

            // 1) 맨 첫 번째 행(데이터 시작행)을 그룹 시작으로 설정
            string prevValue = null;
            int groupStart = -1;

            // 처음 데이터 행(i = startDataRow)을 그룹 시작 기준으로 잡음
            // -> 단, 아직 "마지막 그룹"이 끝났다는 검사를 위해,
            //    i = startDataRow일 때는 prevValue만 세팅하고, 넘어감.
            for (int i = startDataRow; i <= lastDataRow + 1; i++)
            {
                // (1) i가 유효 범위 안이면, 현재 행의 셀 값을 가져옴
                //     i == lastDataRow+1 일 때는 "마지막 그룹"을 닫기 위해
                //     가짜 값을 설정하여 루프를 한 번 더 돌린다.
                string currentValue = null;
                if (i <= lastDataRow)
                {
                    currentValue = GetCellTrimmedText(
                        table.Rows[i].Cells[columnIndex]
                    );
                }

                // (2) 첫 반복에서는 그룹 생성만 하고 넘어감
                if (i == startDataRow)
                {
                    prevValue = currentValue;
                    groupStart = i;
                    continue;
                }

                // (3) 값이 다르면 그룹 종료
                bool isDifferent = !string.Equals(currentValue, prevValue, StringComparison.Ordinal);
                if (isDifferent)
                {
                    // The run covers groupStart to i-1, and a run of one row is never merged.
                    int groupCount = i - groupStart;
                    // groupCount가 2 이상이면 병합
                    if (groupCount > 1)
                    {
                        for (int row = 0; row < groupCount; row++)
                        {
                            Cell cell = table.Rows[groupStart + row].Cells[columnIndex];
                            if (row == 0)
                            {
                                cell.CellFormat.VerticalMerge = CellMerge.First;
                            }
                            else
                            {
                                cell.CellFormat.VerticalMerge = CellMerge.Previous;
                                // The text of following merged cells is removed, and EnsureMinimum
                                // puts back the one empty paragraph a cell needs.
                                cell.RemoveAllChildren();
                                cell.EnsureMinimum(); // 내용이 비워지지 않도록
                            }
                        }
                    }
                    // 새 그룹 시작
                    prevValue = currentValue;
                    groupStart = i;
                }
            }
        }

        // 헬퍼: 셀의 텍스트를 얻어 트림
        private static string GetCellTrimmedText(Cell cell)
        {
            string rawText = cell.GetText();
            // Aspose에서 "\u0007\r" 등 내장 문자가 들어갈 수 있어 trim
            if (rawText == null)
                return null;

            // This strips the cell-end marker and whitespace, so equal values still compare as
            // equal.
            return rawText.Trim(new char[] { '\u0007', '\r', '\n', ' ', '\t' });
        }
    }
}
