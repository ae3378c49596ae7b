/*
 * Looks up one store's name. Callers put the company and store code in the first array element,
 * and fnc店舗_get queries TENPO with them on the shared connection. It writes the name back to that
 * element and returns whether a row was found, leaving the name untouched when none was.
 */
using Microsoft.VisualBasic.CompilerServices;
using Oracle.DataAccess.Client;

namespace clsTENPO
{
	public class mclsTENPO
	{
		public struct Data
		{
			public int mintKAISYA;
			public int mintCD;
			public string mstrNM;
		}

		public Data[] mudtTENPO;
		public OracleConnection mcnnMate;

		//店舗名取得
		public bool fnc店舗_get()
		{
			OracleCommand objCmd = new OracleCommand { CommandText = "select NM from TENPO where KAISYA = :KAISYA and CD = :CD", Connection = mcnnMate };
			objCmd.Parameters.Add("KAISYA", mudtTENPO[0].mintKAISYA);
			objCmd.Parameters.Add("CD", mudtTENPO[0].mintCD);
			OracleDataReader objDataReader = objCmd.ExecuteReader();
			bool blnRTN = objDataReader.Read();
			if (blnRTN) {
				mudtTENPO[0].mstrNM = Conversions.ToString(objDataReader[0]);
			}
			objDataReader.Close();
			objCmd.Dispose();
			return blnRTN;
		}
	}
}
