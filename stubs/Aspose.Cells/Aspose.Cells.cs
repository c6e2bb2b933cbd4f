// Stand-in for the paid Aspose.Cells: only the members SyreVexListaWS calls, reading through ExcelDataReader.
using System;
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace Aspose.Cells
{
public class Workbook
{
	public Worksheets Worksheets { get; } = new Worksheets();

	public void Open(Stream stream)
	{
		using (var leitor = ExcelReaderFactory.CreateReader(stream))
		{
			do
			{
				var linhas = new List<string[]>();
				while (leitor.Read())
				{
					var linha = new string[leitor.FieldCount];
					for (int i = 0; i < linha.Length; i++)
						linha[i] = Convert.ToString(leitor.GetValue(i));
					linhas.Add(linha);
				}
				Worksheets.Add(new Worksheet { Name = leitor.Name, Cells = new Cells(linhas) });
			}
			while (leitor.NextResult());
		}
	}
}

public class Worksheets : List<Worksheet>
{
	public Worksheet this[string nome] => Find(w => w.Name == nome);
}

public class Worksheet
{
	public string Name { get; set; }
	public Cells Cells { get; set; }
}

public class Cells
{
	private readonly List<string[]> linhas;

	public Cells(List<string[]> linhas)
	{
		this.linhas = linhas;
		MaxDataRow = linhas.FindLastIndex(l => Array.Exists(l, v => v != ""));
	}

	public int MaxDataRow { get; }

	public Cell this[int row, int column] => new Cell { StringValue = row < linhas.Count && column < linhas[row].Length ? linhas[row][column] : "" };
}

public class Cell
{
	public string StringValue { get; set; }
}
}
