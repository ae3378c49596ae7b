using System.Drawing;
using System.Windows.Forms;

namespace frmMT2_SYOHN_SELECT
{
	partial class mFrmMT2_SYOHN_SELECT
	{
		internal TextBox txt店舗 = new TextBox { Location = new Point(70, 10), Width = 60 };
		internal Label lbl店舗名 = new Label { Location = new Point(140, 13), Width = 200 };
		internal TextBox txt部門F = new TextBox { Location = new Point(70, 40), Width = 60, Tag = 21 };
		internal TextBox txt部門T = new TextBox { Location = new Point(140, 40), Width = 60, Tag = 22 };
		internal TextBox txtSiire_CD = new TextBox { Location = new Point(70, 70), Width = 60 };
		internal Label lblSiire_NM = new Label { Location = new Point(140, 73), Width = 200 };
		internal Button btn検索 = new Button { Location = new Point(400, 68), Text = "検索" };
		internal DataGridView dgvBody = new DataGridView { Location = new Point(10, 100), Size = new Size(580, 300), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
		internal Button btn決定 = new Button { Location = new Point(515, 410), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Text = "決定" };

		public mFrmMT2_SYOHN_SELECT()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.Text = "商品選択";
			this.ClientSize = new Size(600, 440);
			this.Controls.AddRange(new Control[] {
				new Label { Location = new Point(10, 13), Text = "店舗", AutoSize = true }, this.txt店舗, this.lbl店舗名,
				new Label { Location = new Point(10, 43), Text = "部門", AutoSize = true }, this.txt部門F, this.txt部門T,
				new Label { Location = new Point(10, 73), Text = "仕入先", AutoSize = true }, this.txtSiire_CD, this.lblSiire_NM,
				this.btn検索, this.dgvBody, this.btn決定 });
			this.Load += this.mFrmMT2_SYOHN_SELECT_Load;
			this.txt店舗.Leave += (s, e) => this.subTENPO_NM_Get();
			this.txt部門F.KeyDown += this.txt部門_KeyDown;
			this.txt部門T.KeyDown += this.txt部門_KeyDown;
			this.txtSiire_CD.KeyDown += this.txtSiire_CD_KeyDown;
			this.btn検索.Click += this.btn検索_Click;
			this.dgvBody.CellContentClick += this.dgvBody_CellContentClick;
			this.dgvBody.CellDoubleClick += this.btn決定_Click;
			this.btn決定.Click += this.btn決定_Click;
		}
	}
}
