using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Windows.Forms;

namespace RaidBattle
{
	public partial class Form1 : Form
	{
		//フォームがコンポーネントの一覧をクリーンアップするために dispose をオーバーライドします。
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		//Windows フォーム デザイナで必要です。
		private System.ComponentModel.IContainer components;

		//メモ: 以下のプロシージャは Windows フォーム デザイナで必要です。
		//Windows フォーム デザイナを使用して変更できます。  
		//コード エディタを使って変更しないでください。
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.PBBoss = new System.Windows.Forms.PictureBox();
			this.PBCard = new System.Windows.Forms.PictureBox();
			this.LabelHP1 = new System.Windows.Forms.Label();
			this.LabelHP2 = new System.Windows.Forms.Label();
			this.PBMoveCard = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)this.PBBoss).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PBCard).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PBMoveCard).BeginInit();
			this.SuspendLayout();
			// 
			// PBBoss
			// 
			this.PBBoss.Location = new System.Drawing.Point(553, 2);
			this.PBBoss.Name = "PBBoss";
			this.PBBoss.Size = new System.Drawing.Size(900, 900);
			this.PBBoss.TabIndex = 0;
			this.PBBoss.TabStop = false;
			// 
			// PBCard
			// 
			this.PBCard.Location = new System.Drawing.Point(1, 140);
			this.PBCard.Name = "PBCard";
			this.PBCard.Size = new System.Drawing.Size(546, 762);
			this.PBCard.TabIndex = 1;
			this.PBCard.TabStop = false;
			// 
			// LabelHP1
			// 
			this.LabelHP1.BackColor = System.Drawing.Color.DarkRed;
			this.LabelHP1.Cursor = System.Windows.Forms.Cursors.No;
			this.LabelHP1.Font = new System.Drawing.Font("ＭＳ Ｐ明朝", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.LabelHP1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.LabelHP1.Location = new System.Drawing.Point(1, 2);
			this.LabelHP1.Name = "LabelHP1";
			this.LabelHP1.Size = new System.Drawing.Size(546, 65);
			this.LabelHP1.TabIndex = 2;
			this.LabelHP1.Text = "LIFE";
			this.LabelHP1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LabelHP2
			// 
			this.LabelHP2.Cursor = System.Windows.Forms.Cursors.No;
			this.LabelHP2.Font = new System.Drawing.Font("ＭＳ Ｐ明朝", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.LabelHP2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.LabelHP2.Location = new System.Drawing.Point(1, 72);
			this.LabelHP2.Name = "LabelHP2";
			this.LabelHP2.Size = new System.Drawing.Size(546, 65);
			this.LabelHP2.TabIndex = 3;
			this.LabelHP2.Text = "100";
			this.LabelHP2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// PBMoveCard
			// 
			this.PBMoveCard.Location = new System.Drawing.Point(752, 140);
			this.PBMoveCard.Name = "PBMoveCard";
			this.PBMoveCard.Size = new System.Drawing.Size(546, 762);
			this.PBMoveCard.TabIndex = 4;
			this.PBMoveCard.TabStop = false;
			this.PBMoveCard.Visible = false;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.WindowFrame;
			this.ClientSize = new System.Drawing.Size(1453, 902);
			this.Controls.Add(this.PBMoveCard);
			this.Controls.Add(this.LabelHP2);
			this.Controls.Add(this.LabelHP1);
			this.Controls.Add(this.PBCard);
			this.Controls.Add(this.PBBoss);
			this.Name = "Form1";
			this.Text = "レイドバトル";
			((System.ComponentModel.ISupportInitialize)this.PBBoss).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PBCard).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PBMoveCard).EndInit();
			this.ResumeLayout(false);
		}

		[AccessedThroughProperty("PBBoss")]
		private PictureBox _PBBoss;

		internal virtual PictureBox PBBoss
		{
			get
			{
				return _PBBoss;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PBBoss = value;
			}
		}

		[AccessedThroughProperty("PBCard")]
		private PictureBox _PBCard;

		internal virtual PictureBox PBCard
		{
			get
			{
				return _PBCard;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PBCard = value;
			}
		}

		[AccessedThroughProperty("LabelHP1")]
		private Label _LabelHP1;

		internal virtual Label LabelHP1
		{
			get
			{
				return _LabelHP1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelHP1 = value;
			}
		}

		[AccessedThroughProperty("LabelHP2")]
		private Label _LabelHP2;

		internal virtual Label LabelHP2
		{
			get
			{
				return _LabelHP2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LabelHP2 = value;
			}
		}

		[AccessedThroughProperty("PBMoveCard")]
		private PictureBox _PBMoveCard;

		internal virtual PictureBox PBMoveCard
		{
			get
			{
				return _PBMoveCard;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PBMoveCard = value;
			}
		}
	}
}
