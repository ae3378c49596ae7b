/*
 * Reads the 会社 and DB settings from SYOHN_SELECT.ini beside the executable and opens one Oracle
 * connection, which the common-DB and store objects share. It then shows the product selection
 * form modally, in multi-select mode when "/M" is among the arguments. If the form closes with its
 * output flag set, each chosen product goes to standard output as one tab-separated line of store,
 * code, name and part number.
 */
using System;
using System.IO;
using Microsoft.VisualBasic.CompilerServices;
using Oracle.DataAccess.Client;

namespace frmMT2_SYOHN_SELECT
{
	public static class ModSYOHN_SELECT_Main
	{
		public static clsCommDB.mclsCommDB gobjCommDB = new clsCommDB.mclsCommDB();
		public static clsTENPO.mclsTENPO gobjTENPO = new clsTENPO.mclsTENPO();
		public static frmMs_Get.mFrmMs_Get gFrmMs_Get = new frmMs_Get.mFrmMs_Get();
		public static int gintIni会社;
		public static string gstrPGMID = "MT2_SYOHN_SELECT";

		[STAThread]
		public static void Main(string[] args)
		{
			string strDB = null;
			//設定ファイル読込
			foreach (string strLine in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SYOHN_SELECT.ini"))) {
				// A limit of 2 keeps any later '=' inside the value, as connection strings have.
				string[] strItem = strLine.Split(new[] { '=' }, 2);
				if (strItem[0] == "会社") gintIni会社 = Conversions.ToInteger(strItem[1]);
				if (strItem[0] == "DB") strDB = strItem[1];
			}
			gobjCommDB.mcnnMate = new OracleConnection(strDB);
			gobjCommDB.mcnnMate.Open();
			gobjTENPO.mcnnMate = gobjCommDB.mcnnMate;

			mFrmMT2_SYOHN_SELECT frm = new mFrmMT2_SYOHN_SELECT { mblnMultiSelect = Array.IndexOf(args, "/M") >= 0 };
			frm.ShowDialog();
			//選択結果を呼出し元へ出力
			if (frm.mblnOutFlag) {
				for (int i = 0; i < frm.mintOutSYOHN_Max; i++) {
					mFrmMT2_SYOHN_SELECT.OUTData udt = frm.mudtOutSYOHN[i];
					Console.WriteLine(udt.intTENPO + "\t" + udt.lngCD + "\t" + udt.strSYOHNNM + "\t" + udt.strHINBAN);
				}
			}
		}
	}
}
