/*
 * xUnit tests drive the product selection form and its master-list lookups against SQLite files
 * built from schema.sql plus seed rows. Each test points the shared globals at a fresh temp
 * database with company 1 and a new list form. Show opens the form non-modally and searches store
 * 1. Modal dialogs are driven by a WinForms timer that ticks inside their message loop, and
 * protected event raisers are called by reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using frmMT2_SYOHN_SELECT;
using Oracle.DataAccess.Client;
using Xunit;

public class Tests
{
	static string strDir = AppDomain.CurrentDomain.BaseDirectory;
	mFrmMT2_SYOHN_SELECT frm;
	/// <summary>
	/// xUnit builds a new instance per test, so each test gets its own database file.
	/// </summary>
	string strFile = Path.GetTempFileName();

	public Tests()
	{
		OracleConnection cnn = Db(strFile);
		ModSYOHN_SELECT_Main.gintIni会社 = 1;
		ModSYOHN_SELECT_Main.gobjCommDB.mcnnMate = cnn;
		ModSYOHN_SELECT_Main.gobjTENPO.mcnnMate = cnn;
		ModSYOHN_SELECT_Main.gFrmMs_Get = new frmMs_Get.mFrmMs_Get();
	}

	static OracleConnection Db(string strFile)
	{
		OracleConnection cnn = new OracleConnection("Data Source=" + strFile);
		cnn.Open();
		// Store 3 belongs to company 2, which StoreName relies on to find no name under company 1.
		new OracleCommand { Connection = cnn, CommandText = File.ReadAllText(Path.Combine(strDir, "schema.sql")) + @"
insert into TENPO values (1, 1, '本店'), (1, 2, '駅前店'), (2, 3, '他社店');
insert into HANYO values (1, 6, 1, '食品', 0, 0), (1, 6, 2, '衣料', 0, 0), (1, 5, 10, '菓子', 1, 0), (1, 5, 20, '紳士服', 2, 0), (1, 5, 21, '婦人服', 2, 0), (1, 8, 100, '山田商事', 0, 0), (1, 8, 200, '鈴木物産', 0, 0);
insert into SYOHN values (1001, 'チョコ', 10, 1, 1, 1, 80, 100, 0, 120, 0, 0, 0, 0.5, 1, 1, 'H1001', 100), (1002, 'お茶', 11, 1, 1, 1, 60, 90, 0, 100.5, 0, 0, 0, 0, 2, 2, 'H1002', 200), (2001, 'シャツ', 20, 2, 1, 1, 900, 1500, 0, 2000, 0, 0, 0, 0, 3, 4, 'H2001', 100);" }.ExecuteReader();
		return cnn;
	}

	/// <summary>
	/// Invokes a non-public instance method, here the protected On* raisers, so events fire as if
	/// they came from the user.
	/// </summary>
	static object Call(object obj, string strName, params object[] args) => obj.GetType().GetMethod(strName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, args);

	void Show(bool blnMulti, string strBumonF = "")
	{
		frm = new mFrmMT2_SYOHN_SELECT { mblnMultiSelect = blnMulti };
		frm.Show();
		frm.txt店舗.Text = "1";
		frm.txt部門F.Text = strBumonF;
		frm.btn検索.PerformClick();
	}

	string CDs() => string.Join(",", frm.dgvBody.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CD"].Value));

	//一覧が表示される都度、行数を記録して最終行を選ぶ
	string PickLast(Control txt, Keys key)
	{
		string strRows = "";
		// The key press opens the list modally and blocks. Each tick while the list is visible
		// appends its row count and double-clicks the last row; the click's arguments are ignored
		// because the pick reads CurrentRow. Two listings of two rows each give "22".
		Timer tmr = new Timer { Interval = 100, Enabled = true };
		tmr.Tick += (s, e) => {
			DataGridView dgv = ModSYOHN_SELECT_Main.gFrmMs_Get.dgvList;
			if (!ModSYOHN_SELECT_Main.gFrmMs_Get.Visible) return;
			strRows += dgv.RowCount;
			dgv.CurrentCell = dgv[0, dgv.RowCount - 1];
			Call(dgv, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 0));
		};
		Call(txt, "OnKeyDown", new KeyEventArgs(key));
		// Reached only after the modal lists close; disposing stops the timer.
		tmr.Dispose();
		return strRows;
	}

	[Fact]
	public void StoreName()
	{
		Show(false);
		frm.txt店舗.Text = "2";
		Call(frm.txt店舗, "OnLeave", EventArgs.Empty);
		Assert.Equal("駅前店", frm.lbl店舗名.Text);
		frm.txt店舗.Text = "3";
		Call(frm.txt店舗, "OnLeave", EventArgs.Empty);
		Assert.Equal("", frm.lbl店舗名.Text);
	}

	[Fact]
	public void DepartmentWithinClassification()
	{
		Show(false);
		Assert.Equal("22", PickLast(frm.txt部門T, Keys.End));
		Assert.Equal("21", frm.txt部門T.Text);
	}

	[Fact]
	public void Supplier()
	{
		Show(false);
		PickLast(frm.txtSiire_CD, Keys.Home);
		Assert.Equal("200", frm.txtSiire_CD.Text);
		Assert.Equal("鈴木物産", frm.lblSiire_NM.Text);
	}

	[Fact]
	public void Search()
	{
		Show(false, "11");
		Assert.Equal("1002,2001", CDs());
		frm.txt部門F.Text = "0";
		frm.txt部門T.Text = "10";
		frm.txtSiire_CD.Text = "100";
		frm.btn検索.PerformClick();
		Assert.Equal("1001", CDs());
		//店舗名取得・検索後も他の接続から書込める
		Call(frm.txt店舗, "OnLeave", EventArgs.Empty);
		OracleConnection cnn = new OracleConnection("Data Source=" + strFile);
		cnn.Open();
		// Written through a second connection. Its BUMON 5 and SIIRE 100 fall inside the filter
		// set above, so the next search lists it after 1001.
		new OracleCommand { Connection = cnn, CommandText = "insert into SYOHN (CD, BUMON, SIIRE) values (1003, 5, 100)" }.ExecuteReader();
		frm.btn検索.PerformClick();
		Assert.Equal("1001,1003", CDs());
	}

	[Fact]
	public void SearchCountError()
	{
		Show(false);
		// An empty database makes the count query fail with "no such table", which GetSearchCount
		// logs to ERR.log and reports as -1.
		ModSYOHN_SELECT_Main.gobjCommDB.mcnnMate = new OracleConnection("Data Source=" + Path.GetTempFileName());
		ModSYOHN_SELECT_Main.gobjCommDB.mcnnMate.Open();
		Assert.Equal(-1, Call(frm, "GetSearchCount", ""));
		Assert.EndsWith("select COUNT(CD) from SYOHN A\tSQLite error\r\nno such table: SYOHN" + Environment.NewLine, File.ReadAllText(Path.Combine(strDir, "ERR.log")));
		frm.btn検索.PerformClick();
		Assert.Equal("", CDs());
	}

	[Fact]
	public void ChooseSingle()
	{
		Show(false);
		frm.dgvBody.CurrentCell = frm.dgvBody[0, 1];
		// With no store the confirm button leaves the form open; once store 1 is back it closes
		// with one row output.
		frm.txt店舗.Text = "";
		frm.btn決定.PerformClick();
		Assert.True(frm.Visible);
		frm.txt店舗.Text = "1";
		frm.btn決定.PerformClick();
		Assert.False(frm.Visible);
		Assert.Equal(1, frm.mintOutSYOHN_Max);
		Assert.True(frm.mblnOutFlag);
		Assert.Equal(new object[] { 1, 1002L, "お茶", "H1002", 100.5m }, new object[] { frm.mudtOutSYOHN[0].intTENPO, frm.mudtOutSYOHN[0].lngCD, frm.mudtOutSYOHN[0].strSYOHNNM, frm.mudtOutSYOHN[0].strHINBAN, frm.mudtOutSYOHN[0].decTEIKA });
	}

	//設定ファイルのDBで起動し、複数選択の結果を標準出力へ
	[Fact]
	public void StartChooseMulti()
	{
		StringWriter objOut = new StringWriter();
		Timer tmr = new Timer { Interval = 100, Enabled = true };
		File.Delete("syohn.db");
		Db("syohn.db");
		Console.SetOut(objOut);
		// Main shows the form modally, so this first tick stops the timer and works inside that
		// loop. Content clicks on rows 0 and 2 mark two products, and the double-click confirms.
		tmr.Tick += (s, e) => {
			tmr.Stop();
			frm = Application.OpenForms.OfType<mFrmMT2_SYOHN_SELECT>().Last();
			frm.txt店舗.Text = "1";
			frm.btn検索.PerformClick();
			Call(frm.dgvBody, "OnCellContentClick", new DataGridViewCellEventArgs(0, 0));
			Call(frm.dgvBody, "OnCellContentClick", new DataGridViewCellEventArgs(0, 2));
			Call(frm.dgvBody, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, 1));
		};
		ModSYOHN_SELECT_Main.Main(new[] { "/M" });
		// Carriage returns are dropped because WriteLine ends lines with Environment.NewLine.
		Assert.Equal("1\t1001\tチョコ\tH1001\n1\t2001\tシャツ\tH2001\n", objOut.ToString().Replace("\r", ""));
		Assert.Equal(0.5m, frm.mudtOutSYOHN[0].decUKINZ);
	}
}
