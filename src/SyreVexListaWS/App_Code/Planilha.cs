/*
 * Loads an Excel workbook from a file path with Aspose.Cells and keeps it, with one sheet's cells,
 * in static properties, so all instances and callers share whichever file was opened last. A
 * constructor must run before Celulas, and concurrent callers need their own lock around the whole
 * use.
 */
using Aspose.Cells;
using System;
using System.IO;
using System.Web;

namespace WebApplication1
{
internal struct Planilha
{
	#region Variáveis
	private static Object locked;
	public static Workbook Workbook { get; set; }
	public static Cells Cells { get; set; }
	public static string dirPlanilha { get; set; }
	private static string _nomeSheet { get; set; }
	#endregion

	#region Métodos
	public Planilha(string diretorio, string nomeSheet)
	{
		Workbook = new Workbook();
		_nomeSheet = nomeSheet;

		using (var fs = new FileStream(diretorio, FileMode.Open))
		{
			Workbook.Open(fs);
		}
		Cells = Workbook.Worksheets[_nomeSheet].Cells;
	}

	public Planilha(string diretorio)
	{
		Workbook = new Workbook();
		using (var fs = new FileStream(diretorio, FileMode.Open))
		{
			Workbook.Open(fs);
		}
		Cells = Workbook.Worksheets[0].Cells;
	}

	/// <summary>
	/// Reads from worksheet 0 even when the constructor picked a named sheet, and returns cells in
	/// the order of colunas, so (3, 0, 1) gives row 3, columns 0 and 1.
	/// </summary>
	public static Cell[] Celulas(int linha, params int[] colunas)
	{
		Cells cells = Workbook.Worksheets[0].Cells;
		Cell[] cellsReturn = new Cell[colunas.Length];

		int count = 0;
		foreach (var coluna in colunas)
		{
			cellsReturn[count] = cells[linha, coluna];
			count++;
		}

		return cellsReturn;
	}
	#endregion
}

}
