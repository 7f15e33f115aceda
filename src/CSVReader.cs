using UnityEngine;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// 테이블(CSV) 읽기. Splits a CSV TextAsset into rows and cells. Row 0 is the first line of the file
/// (the header, which the loaders skip themselves); blank lines are dropped. Cells are kept as
/// written: comma separated, "..." quoting with "" for a quote, no trimming. column is the widest
/// row, and shorter rows are padded with null up to it. Each parse starts from empty.
/// </summary>
public class CSVReader
{
	public int row;
	public int column;

	private List<string[]> m_RowList = new List<string[]>();

	/// <summary>
	/// The asset's text (UTF-8); every caller passes bUnicode false. A null asset leaves an empty table.
	/// </summary>
	public void parse(TextAsset asset, bool bUnicode)
	{
		m_RowList.Clear();
		row = 0;
		column = 0;

		if (null == asset)
			return;

		string text = asset.text.TrimStart('\uFEFF');
		List<string> cells = new List<string>();
		StringBuilder cell = new StringBuilder();
		bool quoted = false;

		for (int i = 0; i <= text.Length; i++)
		{
			char c = (i < text.Length) ? text[i] : '\n';
			if (i == text.Length)
				quoted = false;

			if (quoted)
			{
				if (c != '"')
					cell.Append(c);
				else if (i + 1 < text.Length && text[i + 1] == '"')
				{
					cell.Append('"');
					i++;
				}
				else
					quoted = false;
			}
			else if (c == '"')
				quoted = true;
			else if (c == ',' || c == '\n')
			{
				cells.Add(cell.ToString());
				cell.Length = 0;
				if (c == '\n')
				{
					// 빈 줄은 건너뛴다.
					if (cells.Count > 1 || cells[0].Length > 0)
						m_RowList.Add(cells.ToArray());
					cells.Clear();
				}
			}
			else if (c != '\r')
				cell.Append(c);
		}

		foreach (string[] r in m_RowList)
			column = System.Math.Max(column, r.Length);

		for (int r = 0; r < m_RowList.Count; r++)
		{
			if (m_RowList[r].Length < column)
			{
				string[] padded = new string[column];
				m_RowList[r].CopyTo(padded, 0);
				m_RowList[r] = padded;
			}
		}
		row = m_RowList.Count;
	}

	public string[] get_row_array(int r)
	{
		return m_RowList[r];
	}
}
