/*
 * Product selection dialog: the user enters a department range and an optional supplier code, runs
 * a count query and then a select against the SYOHN table, picks rows in a grid, and confirms with
 * a store code. The chosen rows are then copied into the public mudtOutSYOHN array, with
 * mblnOutFlag and mintOutSYOHN_Max, for reading after the dialog closes. The count and select
 * queries share one where clause and one binding routine, so placeholders and bound values stay
 * aligned. End in a department box and Home in the supplier box open the shared lookup dialog
 * gFrmMs_Get; its input fields are set before ShowDialog and its output fields are read after it.
 * mblnMultiSelect switches between a checkbox column that selects many rows and the single
 * highlighted row.
 */
using System;
using System.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace frmMT2_SYOHN_SELECT
{
	public partial class mFrmMT2_SYOHN_SELECT : System.Windows.Forms.Form
	{
		#region 項目の構造体定義

		public struct 項目
		{
			public string mstrName;
			//項目名
			public int mintFlag;
			//マスター使用フラグ      '0以上は使用する、-1は使用しない
			public int mintKey;
			//0=コンボボックス7=Dechaインポート,8=定数
			public int mintPosX;
			//入力コンボ位置Ｘ方向
			public int mintPosY;
			//入力コンボ位置Ｙ方向
			public int mintIndex;
			//入力コンボのインデックス
			public int mintTabStop;
			//テキストボックス等のＴＡＢストップ
			public int mintHome;
			//ホームキーで政定出来るマスター番号
			public int mintOrder;

			//ディレクト番号
			public int mintNoteFlag;
			//ノート出力しているか  0＝出力なし、１＝出力あり
			public string mstrNoteContents;
			//ノートに追加する値

			public int mintToTxtFlag;
			//0=通常,1=FROM,2=TO
			public long mlngInitFrom;
			//一括初期値FROM
			public long mlngInitTo;
			//一括初期値TO
			public int mintNnsMaxByte;
			//文字入力の場合の最大バイト値

			public int mintCopyFlag;
			//コピー可否フラグ 0=OFF,1=ON
			public string mstrMemo1;
			//マスター入力専用メモ欄１
			public string mstrMemo2;
			//マスター入力専用メモ欄２
		}

		#endregion

		#region " XML テーブル　構造体宣言"

		public struct XmlData
		{
			public string Xml名称;
			//名称
			public string Xmlタイトル;
			//タイトル
			public string Xml店舗;
			//店舗
			public string Xml部門;
			//部門
			public string Xmlメーカー;
			//メーカー
			public string Xmlクラス;
			//クラス
			public string Xml登録日付;
			//登録日付
			public string Xml棚番号;
			//棚番号
			public string Xml商品名;
			//商品名
			public string Xml検索方法;
			//検索方法
			public string Xml商品番号;
			//商品番号
			public string Xml価格;
			//価格
			public string Xmlレポート;
			//レポート
			public string Xml仕入先;
			//仕入先
		}

		#endregion

		/// <summary>
		/// One chosen product for output: grid values plus the store code and name typed on this
		/// form. In single-selection mode DKINS, UKINS, DKINZ and UKINZ are not copied, so they
		/// keep their default of zero.
		/// </summary>
		public struct OUTData
		{
			public int intTENPO;
			public string strTenpo;
			public long lngCD;
			public string strSYOHNNM;
			public int intBUMON;
			public int intMAKER;
			public int intCLASS;
			public int intTAX;
			public decimal decDKIN;
			public decimal decUKIN;
			public int intMIX;
			public decimal decTEIKA;
			public decimal decDKINS;
			public decimal decUKINS;
			public decimal decDKINZ;
			public decimal decUKINZ;
			
			public string strHINBAN;
			public int intCOLOR;
			public int intSIZE;
		}

		/// <summary>
		/// Reset to false at the start of each confirm and set true only when at least one entry
		/// was filled.
		/// </summary>
		public bool mblnOutFlag;
		/// <summary>
		/// Number of filled entries in mudtOutSYOHN; read only this many, since in multi-select
		/// mode the array can be one slot longer.
		/// </summary>
		public int mintOutSYOHN_Max;
		/// <summary>
		/// Must be set before the form loads, because the Load handler adds the SEL column only
		/// then, and subOutData_Set reads SEL in this mode.
		/// </summary>
		public bool mblnMultiSelect;
		public OUTData[] mudtOutSYOHN;
		/// <summary>
		/// Result of the latest search and also the grid's data source; subOutData_Set reads HINBAN
		/// from it by grid row index.
		/// </summary>
		private DataTable mDBTableOut;
		/// <summary>
		/// Supplier code and name from the Home-key lookup; they keep their previous values when
		/// the lookup returns without a choice.
		/// </summary>
		private int mintSiire_CD;
		private string mstrSiire_NM;

		private void mFrmMT2_SYOHN_SELECT_Load(object sender, EventArgs e)
		{
			//複数選択時は選択列を表示
			if (mblnMultiSelect) {
				// SEL is the name that the click handler and subOutData_Set look for.
				this.dgvBody.Columns.Add(new DataGridViewCheckBoxColumn { Name = "SEL" });
			}
		}

		//選択列の切替（CheckState.Checkedは整数で1）
		private void dgvBody_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0 && this.dgvBody.Columns[e.ColumnIndex].Name == "SEL") {
				DataGridViewCell objCell = this.dgvBody[e.ColumnIndex, e.RowIndex];
				// Each click flips the cell; any value that does not convert to 1 becomes Checked.
				objCell.Value = Conversions.ToInteger(objCell.Value) == 1 ? CheckState.Unchecked : CheckState.Checked;
			}
		}

		//検索
		private void btn検索_Click(object sender, EventArgs e)
		{
			// The supplier condition is added only when Val of the supplier box is nonzero, for
			// example not for "0" or "abc"; subBind makes the same test, so the SIIRE placeholder
			// and its value always appear together.
			string strWhere = " where A.BUMON between :BUMONF and :BUMONT" + (Conversion.Val(this.txtSiire_CD.Text) == 0 ? "" : " and A.SIIRE = :SIIRE");
			Oracle.DataAccess.Client.OracleCommand objCmd;

			mDBTableOut = new DataTable();
			// GetSearchCount gives -1 on a query error and 0 when nothing matches; in both cases
			// the fill is skipped and the grid is bound to the new empty table.
			if (GetSearchCount(strWhere) > 0) {
				// Uses the same where clause as the count query, on a fresh command that subBind
				// fills again, since parameters belong to each command.
				objCmd = new Oracle.DataAccess.Client.OracleCommand { CommandText = "select * from SYOHN A" + strWhere + " order by CD", Connection = ModSYOHN_SELECT_Main.gobjCommDB.mcnnMate };
				this.subBind(objCmd);
				new Oracle.DataAccess.Client.OracleDataAdapter(objCmd).Fill(mDBTableOut);
			}
			this.dgvBody.DataSource = mDBTableOut;
			//mDBTableOutと行を揃えるため並替えなし
			foreach (DataGridViewColumn objCol in this.dgvBody.Columns) {
				objCol.SortMode = DataGridViewColumnSortMode.NotSortable;
			}
		}

		//検索条件の値をバインド（部門TOの空白・0は9999まで）
		private void subBind(Oracle.DataAccess.Client.OracleCommand objCmd)
		{
			// Val reads leading numeric text, so "12ab" gives 12 and a blank box gives 0. Example:
			// From "10" and To "" bind 10 and 9999.
			long lngTo = (long)Conversion.Val(this.txt部門T.Text);

			// Parameters are added in placeholder order BUMONF, BUMONT, SIIRE, which matters
			// because ODP.NET binds by position unless BindByName is set.
			objCmd.Parameters.Add("BUMONF", (long)Conversion.Val(this.txt部門F.Text));
			objCmd.Parameters.Add("BUMONT", lngTo == 0 ? 9999 : lngTo);
			if (Conversion.Val(this.txtSiire_CD.Text) != 0) {
				objCmd.Parameters.Add("SIIRE", (long)Conversion.Val(this.txtSiire_CD.Text));
			}
		}

		//決定
		private void btn決定_Click(object sender, EventArgs e)
		{
			// Needs a highlighted grid row and a nonblank store code, even in multi-select mode
			// where the checkboxes choose the rows; otherwise nothing is set and the dialog stays
			// open.
			if (this.dgvBody.SelectedRows.Count == 0 || this.txt店舗.Text.Trim() == "") {
				return;
			}
			subOutData_Set();
			this.Close();
		}

		private void txt部門_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.End) {
				// Both department boxes share this handler; the Tag is expected to be 21 for the
				// From box or 22 for the To box.
				this.SubEnd_Key_Down(Conversions.ToInteger(((Control)sender).Tag));
			}
		}

		//ＨＯＭＥキー押下時
		private void subHome_Key_Down(int intMaster)
		{
			// The lookup is one shared instance that SubEnd_Key_Down also configures differently,
			// so every input is set here before ShowDialog, with both conditions off for an
			// unfiltered list.
			ModSYOHN_SELECT_Main.gFrmMs_Get.mobjCmn = ModSYOHN_SELECT_Main.gobjCommDB;
			ModSYOHN_SELECT_Main.gFrmMs_Get.mcnnMate = ModSYOHN_SELECT_Main.gobjCommDB.mcnnMate;
			ModSYOHN_SELECT_Main.gFrmMs_Get.mblnInCond1_Flag = false;
			ModSYOHN_SELECT_Main.gFrmMs_Get.mblnInCond2_Flag = false;
			ModSYOHN_SELECT_Main.gFrmMs_Get.mintInMaster = intMaster;
			ModSYOHN_SELECT_Main.gFrmMs_Get.mintInKaisya = ModSYOHN_SELECT_Main.gintIni会社;
			ModSYOHN_SELECT_Main.gFrmMs_Get.ShowDialog();
			// Outputs are copied only when a choice was made; txtSiire_CD_KeyDown writes the
			// fields back either way.
			if (ModSYOHN_SELECT_Main.gFrmMs_Get.mblnOutFlag) {
				this.mintSiire_CD = (int)ModSYOHN_SELECT_Main.gFrmMs_Get.mlngOutCD;
				this.mstrSiire_NM = ModSYOHN_SELECT_Main.gFrmMs_Get.mstrOutNM;
			}
		}

		/// <summary>
		/// Multi-select walks every grid row and keeps those whose SEL cell is 1; single mode uses
		/// SelectedRows[0]. HINBAN comes from mDBTableOut at the grid's row index, which lines up
		/// only because sorting is disabled after each search.
		/// </summary>
		private void subOutData_Set()
		{
			int intRow;
			int intCnt;
			int intRow2;
			int intRTN;

			intRow = this.dgvBody.RowCount;

			mblnOutFlag = false;
			mintOutSYOHN_Max = 0;

			intCnt = 0;
			if (mblnMultiSelect) {
				for (intRow2 = 0; intRow2 < intRow; intRow2++) {
					// The array grows by one slot before each row is tested and is filled at
					// intCnt only for checked rows. Example: rows checked, unchecked give length 2
					// with one filled entry and mintOutSYOHN_Max 1.
					this.mudtOutSYOHN = (OUTData[])Utils.CopyArray(this.mudtOutSYOHN, new OUTData[intCnt + 1]);

					if (Conversions.ToInteger(this.dgvBody.Rows[intRow2].Cells["SEL"].Value) == 1) {
						//出力用ワーク退避
						mudtOutSYOHN[intCnt].lngCD = Conversions.ToLong(this.dgvBody.Rows[intRow2].Cells["CD"].Value);
						mudtOutSYOHN[intCnt].strSYOHNNM = Conversions.ToString(this.dgvBody.Rows[intRow2].Cells["SYOHNNM"].Value);
						mudtOutSYOHN[intCnt].intBUMON = Conversions.ToInteger(this.dgvBody.Rows[intRow2].Cells["BUMON"].Value);
						mudtOutSYOHN[intCnt].intMAKER = Conversions.ToInteger(this.dgvBody.Rows[intRow2].Cells["MAKER"].Value);
						mudtOutSYOHN[intCnt].intCLASS = Conversions.ToInteger(this.dgvBody.Rows[intRow2].Cells["CLASSE"].Value);
						mudtOutSYOHN[intCnt].intTAX = Conversions.ToInteger(this.dgvBody.Rows[intRow2].Cells["URITAX"].Value);
						mudtOutSYOHN[intCnt].decDKIN = Conversions.ToDecimal(this.dgvBody.Rows[intRow2].Cells["DKIN"].Value);
						mudtOutSYOHN[intCnt].decUKIN = Conversions.ToDecimal(this.dgvBody.Rows[intRow2].Cells["UKIN"].Value);
						mudtOutSYOHN[intCnt].intMIX = Conversions.ToInteger(this.dgvBody.Rows[intRow2].Cells["MIX"].Value);
						mudtOutSYOHN[intCnt].decTEIKA = Conversions.ToDecimal(this.dgvBody.Rows[intRow2].Cells["TEIKA"].Value);
						mudtOutSYOHN[intCnt].decDKINS = Conversions.ToDecimal(this.dgvBody.Rows[intRow2].Cells["DKINS"].Value);
						mudtOutSYOHN[intCnt].decUKINS = Conversions.ToDecimal(this.dgvBody.Rows[intRow2].Cells["UKINS"].Value);
						mudtOutSYOHN[intCnt].decDKINZ = Conversions.ToDecimal(this.dgvBody.Rows[intRow2].Cells["DKINZ"].Value);
						mudtOutSYOHN[intCnt].decUKINZ = Conversions.ToDecimal(this.dgvBody.Rows[intRow2].Cells["UKINZ"].Value);

						mudtOutSYOHN[intCnt].intTENPO = Conversions.ToInteger(this.txt店舗.Text.Trim());
						mudtOutSYOHN[intCnt].strTenpo = this.lbl店舗名.Text;

						mudtOutSYOHN[intCnt].strHINBAN = Conversions.ToString(mDBTableOut.Rows[intRow2]["HINBAN"]);

						mudtOutSYOHN[intCnt].intCOLOR = Conversions.ToInteger(this.dgvBody.Rows[intRow2].Cells["COLORNO"].Value);
						mudtOutSYOHN[intCnt].intSIZE = Conversions.ToInteger(this.dgvBody.Rows[intRow2].Cells["SIZENO"].Value);

						mblnOutFlag = true;
						mintOutSYOHN_Max += 1;
						intCnt += 1;
					}
				}
			} else {
				// Single mode always produces exactly one entry.
				mudtOutSYOHN = new OUTData[1];

				intCnt = 0;
				mudtOutSYOHN[intCnt].lngCD = Conversions.ToLong(this.dgvBody.SelectedRows[0].Cells["CD"].Value);
				mudtOutSYOHN[intCnt].strSYOHNNM = Conversions.ToString(this.dgvBody.SelectedRows[0].Cells["SYOHNNM"].Value);
				mudtOutSYOHN[intCnt].intBUMON = Conversions.ToInteger(this.dgvBody.SelectedRows[0].Cells["BUMON"].Value);
				mudtOutSYOHN[intCnt].intMAKER = Conversions.ToInteger(this.dgvBody.SelectedRows[0].Cells["MAKER"].Value);
				mudtOutSYOHN[intCnt].intCLASS = Conversions.ToInteger(this.dgvBody.SelectedRows[0].Cells["CLASSE"].Value);
				mudtOutSYOHN[intCnt].intTAX = Conversions.ToInteger(this.dgvBody.SelectedRows[0].Cells["URITAX"].Value);
				mudtOutSYOHN[intCnt].decDKIN = Conversions.ToDecimal(this.dgvBody.SelectedRows[0].Cells["DKIN"].Value);
				mudtOutSYOHN[intCnt].decUKIN = Conversions.ToDecimal(this.dgvBody.SelectedRows[0].Cells["UKIN"].Value);
				mudtOutSYOHN[intCnt].intMIX = Conversions.ToInteger(this.dgvBody.SelectedRows[0].Cells["MIX"].Value);
				mudtOutSYOHN[intCnt].decTEIKA = Conversions.ToDecimal(this.dgvBody.SelectedRows[0].Cells["TEIKA"].Value);

				mudtOutSYOHN[intCnt].intTENPO = Conversions.ToInteger(this.txt店舗.Text.Trim());
				mudtOutSYOHN[intCnt].strTenpo = this.lbl店舗名.Text;

				// The highlighted row's position is used to take HINBAN from the data table row at
				// the same index.
				intRTN = this.dgvBody.SelectedRows[0].Index;
				mudtOutSYOHN[intCnt].strHINBAN = Conversions.ToString(mDBTableOut.Rows[intRTN]["HINBAN"]);

				mudtOutSYOHN[intCnt].intCOLOR = Conversions.ToInteger(this.dgvBody.SelectedRows[0].Cells["COLORNO"].Value);
				mudtOutSYOHN[intCnt].intSIZE = Conversions.ToInteger(this.dgvBody.SelectedRows[0].Cells["SIZENO"].Value);

				mblnOutFlag = true;
				mintOutSYOHN_Max = 1;
			}
		}

		//店舗名取得
		private void subTENPO_NM_Get()
		{
			bool blnRTN;
			int intTenpo_CD;

			// An empty store box only returns focus; the label is left unchanged.
			if (string.IsNullOrEmpty(this.txt店舗.Text)) {
				this.txt店舗.Focus();
				return;
			} else {
				// Only the first four characters are converted, so "00123" becomes 12.
				intTenpo_CD = Conversions.ToInteger(Strings.Mid(this.txt店舗.Text, 1, 4));
				//店舗名ワークの初期化
				ModSYOHN_SELECT_Main.gobjTENPO.mudtTENPO = new clsTENPO.mclsTENPO.Data[1];
				//店舗名ワークのセット
				ModSYOHN_SELECT_Main.gobjTENPO.mudtTENPO[0].mintKAISYA = ModSYOHN_SELECT_Main.gintIni会社;
				ModSYOHN_SELECT_Main.gobjTENPO.mudtTENPO[0].mintCD = intTenpo_CD;
				//店舗名取得
				blnRTN = ModSYOHN_SELECT_Main.gobjTENPO.fnc店舗_get();
				if (blnRTN) {
					this.lbl店舗名.Text = ModSYOHN_SELECT_Main.gobjTENPO.mudtTENPO[0].mstrNM;
				} else {
					// A failed lookup clears the label.
					this.lbl店舗名.Text = null;
				}
			}
		}

		//検索件数取得
		private int GetSearchCount(string strWhere)
		{
			Oracle.DataAccess.Client.OracleCommand objCmd;
			Oracle.DataAccess.Client.OracleDataReader objDataReader;
			string strSQL;
			int intcnt;

			// Counts with the same where clause and bindings as the select in btn検索_Click.
			strSQL = "select COUNT(CD) from SYOHN A" + strWhere;

			intcnt = 0;
			objCmd = new Oracle.DataAccess.Client.OracleCommand();

			try {
				objCmd.CommandText = strSQL;
				this.subBind(objCmd);
				objCmd.Connection = ModSYOHN_SELECT_Main.gobjCommDB.mcnnMate;
				objDataReader = objCmd.ExecuteReader();
				if (objDataReader.Read()) {
					intcnt = Conversions.ToInteger(objDataReader[0]);
				}
				objDataReader.Close();

			} catch (Exception ex) {
				//エラー出力
				ModSYOHN_SELECT_Main.gobjCommDB.psbログ出力ERR(ModSYOHN_SELECT_Main.gstrPGMID, strSQL, ex.Message);
				// The SQL text and message are logged, and -1 makes the caller skip the fill.
				intcnt = -1;
			}
			// The command is disposed after both the success and the error path.
			objCmd.Dispose();

			return intcnt;
		}

		//ＥＮＤキー押下時
		private void SubEnd_Key_Down(int intTag)
		{
			int intCD = 0;
			// intMaster is fixed at 5, so the outer switch always takes case 5.
			int intMaster = 5;

			switch (intMaster) {
				case 5:
					// A Tag other than 21 or 22 leaves intCD at 0; master 6 then opens, and a pick
					// changes no box.
					switch (intTag) {
						case 21:
							if (string.IsNullOrEmpty(this.txt部門F.Text)) {
								this.txt部門F.Text = "0";
							}
							// A blank box is set to "0" first so it converts; a zero code sends
							// the call to the unfiltered branch.
							intCD = Conversions.ToInteger(this.txt部門F.Text);
							break;
						case 22:
							if (string.IsNullOrEmpty(this.txt部門T.Text)) {
								this.txt部門T.Text = "0";
							}
							intCD = Conversions.ToInteger(this.txt部門T.Text);
							break;
					}

					//Master_Get 汎用マスタ一覧取得
					ModSYOHN_SELECT_Main.gFrmMs_Get.mobjCmn = ModSYOHN_SELECT_Main.gobjCommDB;
					ModSYOHN_SELECT_Main.gFrmMs_Get.mcnnMate = ModSYOHN_SELECT_Main.gobjCommDB.mcnnMate;

					// With a code, the lookup opens master 5 filtered by condition 1 from intCD to
					// intCD; Height 500 is set only on this path.
					if (intCD > 0) {
						//部門
						ModSYOHN_SELECT_Main.gFrmMs_Get.mblnInCond1_Flag = true;
						ModSYOHN_SELECT_Main.gFrmMs_Get.mstrInCond1_Name = "分類:";
						ModSYOHN_SELECT_Main.gFrmMs_Get.mlngInCond1_From = intCD;
						ModSYOHN_SELECT_Main.gFrmMs_Get.mlngInCond1_To = intCD;

						ModSYOHN_SELECT_Main.gFrmMs_Get.Height = 500;
						ModSYOHN_SELECT_Main.gFrmMs_Get.mblnInCond2_Flag = false;
						ModSYOHN_SELECT_Main.gFrmMs_Get.mstrInCond2_Name = "";
						ModSYOHN_SELECT_Main.gFrmMs_Get.mlngInCond2_From = 0;
						ModSYOHN_SELECT_Main.gFrmMs_Get.mlngInCond2_To = 0;
						ModSYOHN_SELECT_Main.gFrmMs_Get.mintInMaster = intMaster;
						ModSYOHN_SELECT_Main.gFrmMs_Get.mintInKaisya = ModSYOHN_SELECT_Main.gintIni会社;
						ModSYOHN_SELECT_Main.gFrmMs_Get.ShowDialog();

						if (ModSYOHN_SELECT_Main.gFrmMs_Get.mblnOutFlag) {
							switch (intTag) {
								case 21:
									// "###0" writes the code without padding, for example 310 as
									// "310", then focus moves to the next control.
									this.txt部門F.Text = Strings.Format(ModSYOHN_SELECT_Main.gFrmMs_Get.mlngOutCD, "###0");
									this.SelectNextControl(this.ActiveControl, true, true, true, true);
									break;
								case 22:
									this.txt部門T.Text = Strings.Format(ModSYOHN_SELECT_Main.gFrmMs_Get.mlngOutCD, "###0");
									this.SelectNextControl(this.ActiveControl, true, true, true, true);
									break;
							}
						}
					} else {
						// Without a code, both conditions are cleared and master 6 is listed
						// unfiltered.
						ModSYOHN_SELECT_Main.gFrmMs_Get.mblnInCond1_Flag = false;
						ModSYOHN_SELECT_Main.gFrmMs_Get.mstrInCond1_Name = "";
						ModSYOHN_SELECT_Main.gFrmMs_Get.mlngInCond1_From = 0;
						ModSYOHN_SELECT_Main.gFrmMs_Get.mlngInCond1_To = 0;
						ModSYOHN_SELECT_Main.gFrmMs_Get.mblnInCond2_Flag = false;
						ModSYOHN_SELECT_Main.gFrmMs_Get.mstrInCond2_Name = "";
						ModSYOHN_SELECT_Main.gFrmMs_Get.mlngInCond2_From = 0;
						ModSYOHN_SELECT_Main.gFrmMs_Get.mlngInCond2_To = 0;
						ModSYOHN_SELECT_Main.gFrmMs_Get.mintInMaster = 6;
						ModSYOHN_SELECT_Main.gFrmMs_Get.mintInKaisya = ModSYOHN_SELECT_Main.gintIni会社;
						ModSYOHN_SELECT_Main.gFrmMs_Get.ShowDialog();
						if (ModSYOHN_SELECT_Main.gFrmMs_Get.mblnOutFlag) {
							switch (intTag) {
								case 21:
									this.txt部門F.Text = Strings.Format(ModSYOHN_SELECT_Main.gFrmMs_Get.mlngOutCD, "###0");
									// The method then calls itself with the picked code in the
									// box, so a code above zero opens the filtered master 5 list
									// next. Example: blank From box, master 6 pick 3, From becomes
									// "3", then a master 5 list filtered 3 to 3.
									this.SubEnd_Key_Down(21);
									break;
								case 22:
									this.txt部門T.Text = Strings.Format(ModSYOHN_SELECT_Main.gFrmMs_Get.mlngOutCD, "###0");
									this.SubEnd_Key_Down(22);
									break;
							}
						}
					}
					break;
			}
		}

		private void txtSiire_CD_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Home) {
				// Opens the lookup with master 8, then shows mintSiire_CD and mstrSiire_NM;
				// without a choice these are the previous values, initially 0 and null.
				subHome_Key_Down(8);

				this.txtSiire_CD.Text = Strings.Format(this.mintSiire_CD, "");
				this.lblSiire_NM.Text = this.mstrSiire_NM;
			}
		}
	}
}
