/*
 * Generic master list dialog. The caller sets company, master number and up to two optional code
 * ranges, then shows it. Each time it becomes visible it queries HANYO for matching codes and
 * names ordered by code, and puts the active ranges in the top label. Enter or a double-click
 * returns the current row's code and name with mblnOutFlag set and closes the form; Escape just
 * closes it.
 */
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Oracle.DataAccess.Client;

namespace frmMs_Get
{
	//汎用マスタ一覧取得
	public class mFrmMs_Get : Form
	{
		public clsCommDB.mclsCommDB mobjCmn;
		public OracleConnection mcnnMate;
		public int mintInMaster, mintInKaisya;
		public bool mblnInCond1_Flag, mblnInCond2_Flag, mblnOutFlag;
		public string mstrInCond1_Name, mstrInCond2_Name, mstrOutNM;
		public long mlngInCond1_From, mlngInCond1_To, mlngInCond2_From, mlngInCond2_To, mlngOutCD;
		internal Label lbl条件 = new Label { Dock = DockStyle.Top };
		internal DataGridView dgvList = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };

		public mFrmMs_Get()
		{
			this.Text = "一覧";
			this.Controls.Add(this.dgvList);
			// Docking runs in reverse order of the collection, so the label, added last, takes the
			// top strip before the grid fills the rest.
			this.Controls.Add(this.lbl条件);
			this.dgvList.CellDoubleClick += (s, e) => this.sub決定();
			this.VisibleChanged += (s, e) => { if (this.Visible) this.sub一覧表示(); };
		}

		//表示の都度、条件内のマスターを一覧表示
		private void sub一覧表示()
		{
			string strWhere = "";
			DataTable objTable = new DataTable();
			OracleCommand objCmd = new OracleCommand { Connection = this.mcnnMate };

			// Cleared on each listing so that a later Escape does not report an earlier pick.
			this.mblnOutFlag = false;
			objCmd.Parameters.Add("KAISYA", this.mintInKaisya);
			objCmd.Parameters.Add("MASTER", this.mintInMaster);
			this.lbl条件.Text = fnc条件(objCmd, ref strWhere, this.mblnInCond1_Flag, 1, this.mstrInCond1_Name, this.mlngInCond1_From, this.mlngInCond1_To)
				+ fnc条件(objCmd, ref strWhere, this.mblnInCond2_Flag, 2, this.mstrInCond2_Name, this.mlngInCond2_From, this.mlngInCond2_To);
			objCmd.CommandText = "select CD, NM from HANYO where KAISYA = :KAISYA and MASTER = :MASTER" + strWhere + " order by CD";
			new OracleDataAdapter(objCmd).Fill(objTable);
			this.dgvList.DataSource = objTable;
		}

		/// <summary>
		/// When the flag is set, appends " and COND&lt;n&gt; between :C&lt;n&gt;F and
		/// :C&lt;n&gt;T", binds both bounds and returns label text such as name plus "10～20 ";
		/// otherwise adds nothing and returns empty.
		/// </summary>
		private static string fnc条件(OracleCommand objCmd, ref string strWhere, bool blnFlag, int intNo, string strName, long lngFrom, long lngTo)
		{
			if (!blnFlag) {
				return "";
			}
			strWhere += " and COND" + intNo + " between :C" + intNo + "F and :C" + intNo + "T";
			objCmd.Parameters.Add("C" + intNo + "F", lngFrom);
			objCmd.Parameters.Add("C" + intNo + "T", lngTo);
			return strName + lngFrom + "～" + lngTo + " ";
		}

		//Enter=決定、Esc=取消
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Enter) {
				this.sub決定();
			} else if (keyData == Keys.Escape) {
				this.Close();
			} else {
				return base.ProcessCmdKey(ref msg, keyData);
			}
			// Returning true marks the key handled, so Enter and Escape don't also reach the grid.
			return true;
		}

		private void sub決定()
		{
			if (this.dgvList.CurrentRow == null) {
				return;
			}
			this.mblnOutFlag = true;
			this.mlngOutCD = Conversions.ToLong(this.dgvList.CurrentRow.Cells[0].Value);
			this.mstrOutNM = Conversions.ToString(this.dgvList.CurrentRow.Cells[1].Value);
			this.Close();
		}
	}
}
