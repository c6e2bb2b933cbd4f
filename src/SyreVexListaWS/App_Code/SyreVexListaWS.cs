/*
 * Exposes a SOAP method that saves an uploaded spreadsheet to a temp file and reads each row's
 * product name and category from the first sheet's first two columns. It returns both lists as two
 * comma-joined strings.
 */
using System;
using System.IO;
using System.Text;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Collections.Generic;

namespace WebApplication1
{
[WebService(Namespace = "http://SyreVex/Lista")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
[ToolboxItem(false)]
public class SyreVexListaWS : System.Web.Services.WebService
{
	private enum Categoria
	{ 
		Refrigerante = 1, Salgados = 2, Bolacha = 3, Bebida = 4
	}

	private static readonly object planilhaLock = new object();

    [WebMethod(Description = "Interpretar planilha Excel lista de compras no formato .xls e .xlsx")]
	public string[] InterpretarPlanilhaExcel(byte[] planilhaData) 
	{
		string path = Path.GetTempFileName();
		try
		{
			File.WriteAllBytes(path, planilhaData);

			// Planilha keeps its workbook in statics, so this lock stops concurrent requests from
			// replacing it mid-read.
			lock (planilhaLock)
			{
				var planilha = new Planilha(path);

				var nomes = new StringBuilder();
				var categorias = new StringBuilder();

				// Starting at 1 skips row 0.
				for (int i = 1; i <= Planilha.Cells.MaxDataRow; i++)
				{
					var celulas = Planilha.Celulas(i, 0, 1);

					string nomeProduto = celulas[0].StringValue;
					
					Categoria categoria;
					// Text matching no member name leaves categoria at 0, so rows
					// Coca/Refrigerante and Pão/X give "Coca,Pão" and "1,0".
					Enum.TryParse<Categoria>(celulas[1].StringValue.Trim(), out categoria);

					nomes.Append(nomeProduto + ",");
					categorias.Append((int)categoria + ",");
				}

				// Drops the trailing comma; with no data rows, LastIndexOf returns -1 and Remove
				// throws.
				return new string[] 
				{
					nomes.ToString().Remove(nomes.ToString().LastIndexOf(','), 1),
					categorias.ToString().Remove(categorias.ToString().LastIndexOf(','), 1)
				};
			}
		}
		finally
		{
			// Runs whether parsing succeeds or throws.
			File.Delete(path);
		}
	}
}

}
