/*
 * Holds the shared connection and appends one tab-separated line of timestamp, program ID, SQL and
 * message to ERR.log beside the executable.
 */
using System;
using System.IO;
using Oracle.DataAccess.Client;

namespace clsCommDB
{
	public class mclsCommDB
	{
		public OracleConnection mcnnMate;

		//エラーログ出力
		public void psbログ出力ERR(string strPGMID, string strSQL, string strMsg)
		{
			File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ERR.log"), DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\t" + strPGMID + "\t" + strSQL + "\t" + strMsg + Environment.NewLine);
		}
	}
}
