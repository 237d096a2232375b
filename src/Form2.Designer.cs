using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalviTo
{
  partial class Form2
  {
    // 画面の部品・変数 指定エリア
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    
    // 部品の初期化
    private void InitializeComponent()
    {
      this.Button_OK = new System.Windows.Forms.Button();
      this.menuStrip1 = new System.Windows.Forms.MenuStrip();
      this.TCP_Server_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.TCP_Client_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.UDP_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.Stop_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.Version_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.TextBox_MessageBox = new System.Windows.Forms.TextBox();
      this.Outline_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.menuStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // Button_OK
      // 
      this.Button_OK.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.Button_OK.Location = new System.Drawing.Point(375, 510);
      this.Button_OK.Name = "Button_OK";
      this.Button_OK.Size = new System.Drawing.Size(100, 30);
      this.Button_OK.TabIndex = 2;
      this.Button_OK.Text = "戻る";
      this.Button_OK.UseVisualStyleBackColor = true;
      this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
      // 
      // menuStrip1
      // 
      this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Outline_ToolStripMenuItem,
            this.TCP_Server_ToolStripMenuItem,
            this.TCP_Client_ToolStripMenuItem,
            this.UDP_ToolStripMenuItem,
            this.Stop_ToolStripMenuItem,
            this.Version_ToolStripMenuItem});
      this.menuStrip1.Location = new System.Drawing.Point(0, 0);
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.Size = new System.Drawing.Size(500, 24);
      this.menuStrip1.TabIndex = 3;
      this.menuStrip1.Text = "menuStrip1";
      // 
      // TCP_Server_ToolStripMenuItem
      // 
      this.TCP_Server_ToolStripMenuItem.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.TCP_Server_ToolStripMenuItem.Name = "TCP_Server_ToolStripMenuItem";
      this.TCP_Server_ToolStripMenuItem.Size = new System.Drawing.Size(89, 20);
      this.TCP_Server_ToolStripMenuItem.Text = "TCP server";
      this.TCP_Server_ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TCP_Server_ToolStripMenuItem_MouseDown);
      // 
      // TCP_Client_ToolStripMenuItem
      // 
      this.TCP_Client_ToolStripMenuItem.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.TCP_Client_ToolStripMenuItem.Name = "TCP_Client_ToolStripMenuItem";
      this.TCP_Client_ToolStripMenuItem.Size = new System.Drawing.Size(89, 20);
      this.TCP_Client_ToolStripMenuItem.Text = "TCP client";
      this.TCP_Client_ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TCP_Client_ToolStripMenuItem_MouseDown);
      // 
      // UDP_ToolStripMenuItem
      // 
      this.UDP_ToolStripMenuItem.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.UDP_ToolStripMenuItem.Name = "UDP_ToolStripMenuItem";
      this.UDP_ToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
      this.UDP_ToolStripMenuItem.Text = "UDP";
      this.UDP_ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UDP_ToolStripMenuItem_MouseDown);
      // 
      // Stop_ToolStripMenuItem
      // 
      this.Stop_ToolStripMenuItem.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.Stop_ToolStripMenuItem.Name = "Stop_ToolStripMenuItem";
      this.Stop_ToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
      this.Stop_ToolStripMenuItem.Text = "設定";
      this.Stop_ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Stop_ToolStripMenuItem_MouseDown);
      // 
      // Version_ToolStripMenuItem
      // 
      this.Version_ToolStripMenuItem.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.Version_ToolStripMenuItem.Name = "Version_ToolStripMenuItem";
      this.Version_ToolStripMenuItem.Size = new System.Drawing.Size(89, 20);
      this.Version_ToolStripMenuItem.Text = "バージョン";
      this.Version_ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Version_ToolStripMenuItem_MouseDown);
      // 
      // TextBox_MessageBox
      // 
      this.TextBox_MessageBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.TextBox_MessageBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.TextBox_MessageBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.TextBox_MessageBox.Location = new System.Drawing.Point(25, 45);
      this.TextBox_MessageBox.Multiline = true;
      this.TextBox_MessageBox.Name = "TextBox_MessageBox";
      this.TextBox_MessageBox.ReadOnly = true;
      this.TextBox_MessageBox.Size = new System.Drawing.Size(450, 450);
      this.TextBox_MessageBox.TabIndex = 5;
      // 
      // Outline_ToolStripMenuItem
      // 
      this.Outline_ToolStripMenuItem.Name = "Outline_ToolStripMenuItem";
      this.Outline_ToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
      this.Outline_ToolStripMenuItem.Text = "概要";
      this.Outline_ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Outline_ToolStripMenuItem_MouseDown);
      // 
      // Form2
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(500, 550);
      this.ControlBox = false;
      this.Controls.Add(this.TextBox_MessageBox);
      this.Controls.Add(this.Button_OK);
      this.Controls.Add(this.menuStrip1);
      this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MainMenuStrip = this.menuStrip1;
      this.Name = "Form2";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "ヘルプ";
      this.Load += new System.EventHandler(this.Form2_Load);
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
