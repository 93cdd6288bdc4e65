/*
 * Main window of the batch rename tool, which gathers settings, takes dropped paths and starts the
 * rename, hold-run and undo workers on a background thread. A drop stores the paths in the static
 * strFileName and, if end_flag is "end", starts start_thread, or start_thread4 when CheckBox6 is
 * checked; the run and undo buttons choose between the file and folder workers the same way. Each
 * worker is built with this form, so it can reach the public members mes1_kansu, prog, prog2,
 * list_box, ng_dir and the flags. Settings come from the application's appSettings at load and are
 * written back on close or by button.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace taki_rename
{
	public class Form1 : System.Windows.Forms.Form
	{

		/// <summary>
		/// Holds the most recently started worker; each start replaces it, and nothing here joins
		/// or aborts it.
		/// </summary>
		private System.Threading.Thread th1;
		/// <summary>
		/// Lines of ng_dir.txt read at load, or null when that file is absent; static, so every
		/// thread sees the same array through ng_dir.
		/// </summary>
		private static string[] _ng_dir;

		#region スレッド開始
			/// <summary>
			/// Body of the file rename thread; setting end_flag back to "end" once main_sub returns
			/// is what lets the drop handler and the buttons start another thread, since they all
			/// test for that value.
			/// </summary>
			private void start_thread()
		{
			//start_thread

			main_class s1 = new main_class(this);

			s1.main_sub();

			end_flag = "end";
		}
		/// <summary>
		/// Worker for running held renames on files, started from Button8 or Button6 when CheckBox6
		/// is unchecked.
		/// </summary>
		private void start_thread2()
		{
			//start_thread

			horyu_class s1 = new horyu_class(this);

			s1.horyu_sub();

			end_flag = "end";
		}
		/// <summary>
		/// Undo worker for files, started from Button9 or Button7 when CheckBox6 is unchecked.
		/// </summary>
		private void start_thread3()
		{
			//start_thread

			undo_class s1 = new undo_class(this);

			s1.undo_sub();

			end_flag = "end";
		}
		/// <summary>
		/// Folder worker started by a drop when CheckBox6 is checked and the first dropped path is
		/// an existing directory.
		/// </summary>
		private void start_thread4()
		{
		   


			folder_class s1 = new folder_class(this);

			s1.folder_kansu();

			end_flag = "end";
		}
		/// <summary>
		/// Held-rename worker for folders, the CheckBox6 counterpart of start_thread2.
		/// </summary>
		private void start_thread5()
		{



			horyu_folder_class s1 = new horyu_folder_class(this);

			s1.horyu_sub();

			end_flag = "end";
		}
		/// <summary>
		/// Undo worker for folders, the CheckBox6 counterpart of start_thread3.
		/// </summary>
		private void start_thread6()
		{



			undo_foler_class s1 = new undo_foler_class(this);

			s1.undo_sub();

			end_flag = "end";
		}

		#endregion



		#region 宣言
		internal System.Windows.Forms.TabControl TabControl1;
		internal System.Windows.Forms.TabPage TabPage1;
		internal System.Windows.Forms.CheckBox CheckBox6;
		internal System.Windows.Forms.Label Label13;
		internal System.Windows.Forms.TextBox TextBox10;
		internal System.Windows.Forms.TextBox TextBox8;
		internal System.Windows.Forms.TextBox TextBox9;
		internal System.Windows.Forms.Label Label11;
		internal System.Windows.Forms.Label Label8;
		internal System.Windows.Forms.GroupBox GroupBox1;
		internal System.Windows.Forms.RadioButton RadioButton38;
		internal System.Windows.Forms.RadioButton RadioButton37;
		internal System.Windows.Forms.RadioButton RadioButton31;
		internal System.Windows.Forms.RadioButton RadioButton33;
		internal System.Windows.Forms.RadioButton RadioButton32;
		internal System.Windows.Forms.RadioButton RadioButton34;
		internal System.Windows.Forms.RadioButton RadioButton30;
		internal System.Windows.Forms.RadioButton RadioButton29;
		internal System.Windows.Forms.RadioButton RadioButton28;
		internal System.Windows.Forms.RadioButton RadioButton16;
		internal System.Windows.Forms.RadioButton RadioButton15;
		internal System.Windows.Forms.RadioButton RadioButton24;
		internal System.Windows.Forms.RadioButton RadioButton23;
		internal System.Windows.Forms.RadioButton RadioButton22;
		internal System.Windows.Forms.RadioButton RadioButton21;
		internal System.Windows.Forms.RadioButton RadioButton20;
		internal System.Windows.Forms.RadioButton RadioButton19;
		internal System.Windows.Forms.RadioButton RadioButton18;
		internal System.Windows.Forms.RadioButton RadioButton17;
		internal System.Windows.Forms.RadioButton RadioButton14;
		internal System.Windows.Forms.RadioButton RadioButton13;
		internal System.Windows.Forms.RadioButton RadioButton12;
		internal System.Windows.Forms.RadioButton RadioButton11;
		internal System.Windows.Forms.RadioButton RadioButton10;
		internal System.Windows.Forms.RadioButton RadioButton9;
		internal System.Windows.Forms.RadioButton RadioButton8;
		internal System.Windows.Forms.RadioButton RadioButton3;
		internal System.Windows.Forms.RadioButton RadioButton4;
		internal System.Windows.Forms.Label Label10;
		internal System.Windows.Forms.Label Label9;
		internal System.Windows.Forms.TextBox TextBox7;
		internal System.Windows.Forms.TextBox TextBox1;
		internal System.Windows.Forms.ProgressBar ProgressBar2;
		internal System.Windows.Forms.Button Button9;
		internal System.Windows.Forms.Button Button8;
		internal System.Windows.Forms.CheckBox CheckBox1;
		internal System.Windows.Forms.Button Button4;
		internal System.Windows.Forms.TextBox TextBox2;
		internal System.Windows.Forms.CheckBox CheckBox2;
		internal System.Windows.Forms.Button Button3;
		internal System.Windows.Forms.Button Button2;
		internal System.Windows.Forms.TabPage TabPage2;
		internal System.Windows.Forms.Label Label5;
		internal System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.TextBox TextBox5;
		internal System.Windows.Forms.TextBox TextBox3;
		internal System.Windows.Forms.ProgressBar ProgressBar1;
		internal System.Windows.Forms.Button Button7;
		internal System.Windows.Forms.Button Button6;
		internal System.Windows.Forms.Button Button5;
		internal System.Windows.Forms.ListBox ListBox2;
		internal System.Windows.Forms.ListBox ListBox1;
		internal System.Windows.Forms.TabPage TabPage3;
		internal System.Windows.Forms.Label Label17;
		internal System.Windows.Forms.TextBox TextBox15;
		internal System.Windows.Forms.Label Label16;
		internal System.Windows.Forms.Label Label15;
		internal System.Windows.Forms.TextBox TextBox16;
		internal System.Windows.Forms.CheckBox CheckBox9;
		internal System.Windows.Forms.CheckBox CheckBox7;
		internal System.Windows.Forms.TextBox TextBox14;
		internal System.Windows.Forms.GroupBox GroupBox4;
		internal System.Windows.Forms.RadioButton RadioButton36;
		internal System.Windows.Forms.RadioButton RadioButton35;
		internal System.Windows.Forms.Label Label14;
		internal System.Windows.Forms.TextBox TextBox13;
		internal System.Windows.Forms.CheckBox CheckBox8;
		internal System.Windows.Forms.TextBox TextBox12;
		internal System.Windows.Forms.Button Button16;
		internal System.Windows.Forms.Button Button17;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.TextBox TextBox11;
		internal System.Windows.Forms.GroupBox GroupBox3;
		internal System.Windows.Forms.RadioButton RadioButton27;
		internal System.Windows.Forms.RadioButton RadioButton26;
		internal System.Windows.Forms.RadioButton RadioButton25;
		internal System.Windows.Forms.CheckBox CheckBox5;
		internal System.Windows.Forms.TextBox TextBox6;
		internal System.Windows.Forms.Label Label7;
		internal System.Windows.Forms.TrackBar TrackBar1;
		internal System.Windows.Forms.Label Label12;
		internal System.Windows.Forms.ComboBox ComboBox1;
		internal System.Windows.Forms.GroupBox GroupBox2;
		internal System.Windows.Forms.RadioButton RadioButton1;
		internal System.Windows.Forms.Label Label6;
		internal System.Windows.Forms.RadioButton RadioButton2;
		internal System.Windows.Forms.RadioButton RadioButton5;
		internal System.Windows.Forms.RadioButton RadioButton6;
		internal System.Windows.Forms.RadioButton RadioButton7;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.TextBox TextBox4;
		internal System.Windows.Forms.CheckBox CheckBox4;
		internal System.Windows.Forms.CheckBox CheckBox3;
		internal System.Windows.Forms.Button Button1;
		/// <summary>
		/// Static, so all threads share it; it starts as "end", meaning a new worker may be
		/// started.
		/// </summary>
		private static string _end_flag="end";
		/// <summary>
		/// Set to "stop" by the stop and close buttons; static so a running worker reading
		/// stop_flag sees the change.
		/// </summary>
		private static string _stop_flag="stop";

		#region スレッド処理

		/// <summary>
		/// Paths from the last drop, shared statically with the workers through strFileName.
		/// </summary>
		private static string[] _strFileName;

		#endregion

		private System.ComponentModel.IContainer components;
		#endregion

		#region  Windows フォーム デザイナ生成コード 
		/// <summary>
		/// Builds the three tabs and wires the handlers; key defaults are RadioButton4 (random
		/// name) checked, TrackBar1 limited to 1..20 at 8 to match TextBox6, TextBox4 at 100, MD5
		/// and current date selected.
		/// </summary>
		private void InitializeComponent()
		{
			this.TabControl1 = new System.Windows.Forms.TabControl();
			this.TabPage1 = new System.Windows.Forms.TabPage();
			this.CheckBox6 = new System.Windows.Forms.CheckBox();
			this.Label13 = new System.Windows.Forms.Label();
			this.TextBox10 = new System.Windows.Forms.TextBox();
			this.TextBox8 = new System.Windows.Forms.TextBox();
			this.TextBox9 = new System.Windows.Forms.TextBox();
			this.Label11 = new System.Windows.Forms.Label();
			this.Label8 = new System.Windows.Forms.Label();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.RadioButton38 = new System.Windows.Forms.RadioButton();
			this.RadioButton37 = new System.Windows.Forms.RadioButton();
			this.RadioButton31 = new System.Windows.Forms.RadioButton();
			this.RadioButton33 = new System.Windows.Forms.RadioButton();
			this.RadioButton32 = new System.Windows.Forms.RadioButton();
			this.RadioButton34 = new System.Windows.Forms.RadioButton();
			this.RadioButton30 = new System.Windows.Forms.RadioButton();
			this.RadioButton29 = new System.Windows.Forms.RadioButton();
			this.RadioButton28 = new System.Windows.Forms.RadioButton();
			this.RadioButton16 = new System.Windows.Forms.RadioButton();
			this.RadioButton15 = new System.Windows.Forms.RadioButton();
			this.RadioButton24 = new System.Windows.Forms.RadioButton();
			this.RadioButton23 = new System.Windows.Forms.RadioButton();
			this.RadioButton22 = new System.Windows.Forms.RadioButton();
			this.RadioButton21 = new System.Windows.Forms.RadioButton();
			this.RadioButton20 = new System.Windows.Forms.RadioButton();
			this.RadioButton19 = new System.Windows.Forms.RadioButton();
			this.RadioButton18 = new System.Windows.Forms.RadioButton();
			this.RadioButton17 = new System.Windows.Forms.RadioButton();
			this.RadioButton14 = new System.Windows.Forms.RadioButton();
			this.RadioButton13 = new System.Windows.Forms.RadioButton();
			this.RadioButton12 = new System.Windows.Forms.RadioButton();
			this.RadioButton11 = new System.Windows.Forms.RadioButton();
			this.RadioButton10 = new System.Windows.Forms.RadioButton();
			this.RadioButton9 = new System.Windows.Forms.RadioButton();
			this.RadioButton8 = new System.Windows.Forms.RadioButton();
			this.RadioButton3 = new System.Windows.Forms.RadioButton();
			this.RadioButton4 = new System.Windows.Forms.RadioButton();
			this.Label10 = new System.Windows.Forms.Label();
			this.Label9 = new System.Windows.Forms.Label();
			this.TextBox7 = new System.Windows.Forms.TextBox();
			this.TextBox1 = new System.Windows.Forms.TextBox();
			this.ProgressBar2 = new System.Windows.Forms.ProgressBar();
			this.Button9 = new System.Windows.Forms.Button();
			this.Button8 = new System.Windows.Forms.Button();
			this.CheckBox1 = new System.Windows.Forms.CheckBox();
			this.Button4 = new System.Windows.Forms.Button();
			this.TextBox2 = new System.Windows.Forms.TextBox();
			this.CheckBox2 = new System.Windows.Forms.CheckBox();
			this.Button3 = new System.Windows.Forms.Button();
			this.Button2 = new System.Windows.Forms.Button();
			this.TabPage2 = new System.Windows.Forms.TabPage();
			this.Label5 = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.TextBox5 = new System.Windows.Forms.TextBox();
			this.TextBox3 = new System.Windows.Forms.TextBox();
			this.ProgressBar1 = new System.Windows.Forms.ProgressBar();
			this.Button7 = new System.Windows.Forms.Button();
			this.Button6 = new System.Windows.Forms.Button();
			this.Button5 = new System.Windows.Forms.Button();
			this.ListBox2 = new System.Windows.Forms.ListBox();
			this.ListBox1 = new System.Windows.Forms.ListBox();
			this.TabPage3 = new System.Windows.Forms.TabPage();
			this.Label17 = new System.Windows.Forms.Label();
			this.TextBox15 = new System.Windows.Forms.TextBox();
			this.Label16 = new System.Windows.Forms.Label();
			this.Label15 = new System.Windows.Forms.Label();
			this.TextBox16 = new System.Windows.Forms.TextBox();
			this.CheckBox9 = new System.Windows.Forms.CheckBox();
			this.CheckBox7 = new System.Windows.Forms.CheckBox();
			this.TextBox14 = new System.Windows.Forms.TextBox();
			this.GroupBox4 = new System.Windows.Forms.GroupBox();
			this.RadioButton36 = new System.Windows.Forms.RadioButton();
			this.RadioButton35 = new System.Windows.Forms.RadioButton();
			this.Label14 = new System.Windows.Forms.Label();
			this.TextBox13 = new System.Windows.Forms.TextBox();
			this.CheckBox8 = new System.Windows.Forms.CheckBox();
			this.TextBox12 = new System.Windows.Forms.TextBox();
			this.Button16 = new System.Windows.Forms.Button();
			this.Button17 = new System.Windows.Forms.Button();
			this.Label2 = new System.Windows.Forms.Label();
			this.TextBox11 = new System.Windows.Forms.TextBox();
			this.GroupBox3 = new System.Windows.Forms.GroupBox();
			this.RadioButton27 = new System.Windows.Forms.RadioButton();
			this.RadioButton26 = new System.Windows.Forms.RadioButton();
			this.RadioButton25 = new System.Windows.Forms.RadioButton();
			this.CheckBox5 = new System.Windows.Forms.CheckBox();
			this.TextBox6 = new System.Windows.Forms.TextBox();
			this.Label7 = new System.Windows.Forms.Label();
			this.TrackBar1 = new System.Windows.Forms.TrackBar();
			this.Label12 = new System.Windows.Forms.Label();
			this.ComboBox1 = new System.Windows.Forms.ComboBox();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.RadioButton1 = new System.Windows.Forms.RadioButton();
			this.Label6 = new System.Windows.Forms.Label();
			this.RadioButton2 = new System.Windows.Forms.RadioButton();
			this.RadioButton5 = new System.Windows.Forms.RadioButton();
			this.RadioButton6 = new System.Windows.Forms.RadioButton();
			this.RadioButton7 = new System.Windows.Forms.RadioButton();
			this.Label3 = new System.Windows.Forms.Label();
			this.TextBox4 = new System.Windows.Forms.TextBox();
			this.CheckBox4 = new System.Windows.Forms.CheckBox();
			this.CheckBox3 = new System.Windows.Forms.CheckBox();
			this.Button1 = new System.Windows.Forms.Button();
			this.TabControl1.SuspendLayout();
			this.TabPage1.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			this.TabPage2.SuspendLayout();
			this.TabPage3.SuspendLayout();
			this.GroupBox4.SuspendLayout();
			this.GroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TrackBar1)).BeginInit();
			this.GroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// TabControl1
			// 
			this.TabControl1.Controls.Add(this.TabPage1);
			this.TabControl1.Controls.Add(this.TabPage2);
			this.TabControl1.Controls.Add(this.TabPage3);
			this.TabControl1.Location = new System.Drawing.Point(-1, 3);
			this.TabControl1.Name = "TabControl1";
			this.TabControl1.SelectedIndex = 0;
			this.TabControl1.Size = new System.Drawing.Size(715, 495);
			this.TabControl1.TabIndex = 28;
			// 
			// TabPage1
			// 
			this.TabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.TabPage1.Controls.Add(this.CheckBox6);
			this.TabPage1.Controls.Add(this.Label13);
			this.TabPage1.Controls.Add(this.TextBox10);
			this.TabPage1.Controls.Add(this.TextBox8);
			this.TabPage1.Controls.Add(this.TextBox9);
			this.TabPage1.Controls.Add(this.Label11);
			this.TabPage1.Controls.Add(this.Label8);
			this.TabPage1.Controls.Add(this.GroupBox1);
			this.TabPage1.Controls.Add(this.Label10);
			this.TabPage1.Controls.Add(this.Label9);
			this.TabPage1.Controls.Add(this.TextBox7);
			this.TabPage1.Controls.Add(this.TextBox1);
			this.TabPage1.Controls.Add(this.ProgressBar2);
			this.TabPage1.Controls.Add(this.Button9);
			this.TabPage1.Controls.Add(this.Button8);
			this.TabPage1.Controls.Add(this.CheckBox1);
			this.TabPage1.Controls.Add(this.Button4);
			this.TabPage1.Controls.Add(this.TextBox2);
			this.TabPage1.Controls.Add(this.CheckBox2);
			this.TabPage1.Controls.Add(this.Button3);
			this.TabPage1.Controls.Add(this.Button2);
			this.TabPage1.Location = new System.Drawing.Point(4, 22);
			this.TabPage1.Name = "TabPage1";
			this.TabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.TabPage1.Size = new System.Drawing.Size(707, 469);
			this.TabPage1.TabIndex = 0;
			this.TabPage1.Text = "メイン";
			// 
			// CheckBox6
			// 
			this.CheckBox6.AutoSize = true;
			this.CheckBox6.Location = new System.Drawing.Point(161, 20);
			this.CheckBox6.Name = "CheckBox6";
			this.CheckBox6.Size = new System.Drawing.Size(92, 16);
			this.CheckBox6.TabIndex = 60;
			this.CheckBox6.Text = "フォルダに適用";
			this.CheckBox6.UseVisualStyleBackColor = true;
			// 
			// Label13
			// 
			this.Label13.AutoSize = true;
			this.Label13.Location = new System.Drawing.Point(29, 230);
			this.Label13.Name = "Label13";
			this.Label13.Size = new System.Drawing.Size(71, 12);
			this.Label13.TabIndex = 59;
			this.Label13.Text = "加える文字列";
			// 
			// TextBox10
			// 
			this.TextBox10.Location = new System.Drawing.Point(22, 245);
			this.TextBox10.Name = "TextBox10";
			this.TextBox10.Size = new System.Drawing.Size(219, 19);
			this.TextBox10.TabIndex = 58;
			// 
			// TextBox8
			// 
			this.TextBox8.Location = new System.Drawing.Point(16, 197);
			this.TextBox8.Name = "TextBox8";
			this.TextBox8.Size = new System.Drawing.Size(237, 19);
			this.TextBox8.TabIndex = 54;
			// 
			// TextBox9
			// 
			this.TextBox9.Location = new System.Drawing.Point(16, 149);
			this.TextBox9.Name = "TextBox9";
			this.TextBox9.Size = new System.Drawing.Size(218, 19);
			this.TextBox9.TabIndex = 55;
			// 
			// Label11
			// 
			this.Label11.AutoSize = true;
			this.Label11.Location = new System.Drawing.Point(16, 134);
			this.Label11.Name = "Label11";
			this.Label11.Size = new System.Drawing.Size(171, 12);
			this.Label11.TabIndex = 56;
			this.Label11.Text = "置き換え前の文字列(or正規表現)";
			// 
			// Label8
			// 
			this.Label8.AutoSize = true;
			this.Label8.Location = new System.Drawing.Point(16, 182);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(105, 12);
			this.Label8.TabIndex = 57;
			this.Label8.Text = "置き換え後の文字列";
			// 
			// GroupBox1
			// 
			this.GroupBox1.Controls.Add(this.RadioButton38);
			this.GroupBox1.Controls.Add(this.RadioButton37);
			this.GroupBox1.Controls.Add(this.RadioButton31);
			this.GroupBox1.Controls.Add(this.RadioButton33);
			this.GroupBox1.Controls.Add(this.RadioButton32);
			this.GroupBox1.Controls.Add(this.RadioButton34);
			this.GroupBox1.Controls.Add(this.RadioButton30);
			this.GroupBox1.Controls.Add(this.RadioButton29);
			this.GroupBox1.Controls.Add(this.RadioButton28);
			this.GroupBox1.Controls.Add(this.RadioButton16);
			this.GroupBox1.Controls.Add(this.RadioButton15);
			this.GroupBox1.Controls.Add(this.RadioButton24);
			this.GroupBox1.Controls.Add(this.RadioButton23);
			this.GroupBox1.Controls.Add(this.RadioButton22);
			this.GroupBox1.Controls.Add(this.RadioButton21);
			this.GroupBox1.Controls.Add(this.RadioButton20);
			this.GroupBox1.Controls.Add(this.RadioButton19);
			this.GroupBox1.Controls.Add(this.RadioButton18);
			this.GroupBox1.Controls.Add(this.RadioButton17);
			this.GroupBox1.Controls.Add(this.RadioButton14);
			this.GroupBox1.Controls.Add(this.RadioButton13);
			this.GroupBox1.Controls.Add(this.RadioButton12);
			this.GroupBox1.Controls.Add(this.RadioButton11);
			this.GroupBox1.Controls.Add(this.RadioButton10);
			this.GroupBox1.Controls.Add(this.RadioButton9);
			this.GroupBox1.Controls.Add(this.RadioButton8);
			this.GroupBox1.Controls.Add(this.RadioButton3);
			this.GroupBox1.Controls.Add(this.RadioButton4);
			this.GroupBox1.Location = new System.Drawing.Point(295, 6);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(406, 304);
			this.GroupBox1.TabIndex = 48;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "リネーム機能選択";
			// 
			// RadioButton38
			// 
			this.RadioButton38.AutoSize = true;
			this.RadioButton38.Location = new System.Drawing.Point(121, 267);
			this.RadioButton38.Name = "RadioButton38";
			this.RadioButton38.Size = new System.Drawing.Size(95, 16);
			this.RadioButton38.TabIndex = 71;
			this.RadioButton38.TabStop = true;
			this.RadioButton38.Text = "英語→日本語";
			this.RadioButton38.UseVisualStyleBackColor = true;
			// 
			// RadioButton37
			// 
			this.RadioButton37.AutoSize = true;
			this.RadioButton37.Location = new System.Drawing.Point(20, 267);
			this.RadioButton37.Name = "RadioButton37";
			this.RadioButton37.Size = new System.Drawing.Size(95, 16);
			this.RadioButton37.TabIndex = 70;
			this.RadioButton37.TabStop = true;
			this.RadioButton37.Text = "日本語→英語";
			this.RadioButton37.UseVisualStyleBackColor = true;
			// 
			// RadioButton31
			// 
			this.RadioButton31.AutoSize = true;
			this.RadioButton31.Location = new System.Drawing.Point(174, 224);
			this.RadioButton31.Name = "RadioButton31";
			this.RadioButton31.Size = new System.Drawing.Size(140, 16);
			this.RadioButton31.TabIndex = 69;
			this.RadioButton31.TabStop = true;
			this.RadioButton31.Text = "指定文字数以降を削除";
			this.RadioButton31.UseVisualStyleBackColor = true;
			// 
			// RadioButton33
			// 
			this.RadioButton33.AutoSize = true;
			this.RadioButton33.Location = new System.Drawing.Point(12, 222);
			this.RadioButton33.Name = "RadioButton33";
			this.RadioButton33.Size = new System.Drawing.Size(116, 16);
			this.RadioButton33.TabIndex = 68;
			this.RadioButton33.TabStop = true;
			this.RadioButton33.Text = "Base64でエンコード";
			this.RadioButton33.UseVisualStyleBackColor = true;
			// 
			// RadioButton32
			// 
			this.RadioButton32.AutoSize = true;
			this.RadioButton32.Location = new System.Drawing.Point(11, 244);
			this.RadioButton32.Name = "RadioButton32";
			this.RadioButton32.Size = new System.Drawing.Size(149, 16);
			this.RadioButton32.TabIndex = 67;
			this.RadioButton32.TabStop = true;
			this.RadioButton32.Text = "先頭から指定文字数削除";
			this.RadioButton32.UseVisualStyleBackColor = true;
			// 
			// RadioButton34
			// 
			this.RadioButton34.AutoSize = true;
			this.RadioButton34.Location = new System.Drawing.Point(187, 196);
			this.RadioButton34.Name = "RadioButton34";
			this.RadioButton34.Size = new System.Drawing.Size(108, 16);
			this.RadioButton34.TabIndex = 66;
			this.RadioButton34.TabStop = true;
			this.RadioButton34.Text = "Base64でデコード";
			this.RadioButton34.UseVisualStyleBackColor = true;
			// 
			// RadioButton30
			// 
			this.RadioButton30.AutoSize = true;
			this.RadioButton30.Location = new System.Drawing.Point(187, 174);
			this.RadioButton30.Name = "RadioButton30";
			this.RadioButton30.Size = new System.Drawing.Size(139, 16);
			this.RadioButton30.TabIndex = 62;
			this.RadioButton30.TabStop = true;
			this.RadioButton30.Text = "html特殊文字をデコード";
			this.RadioButton30.UseVisualStyleBackColor = true;
			// 
			// RadioButton29
			// 
			this.RadioButton29.AutoSize = true;
			this.RadioButton29.Location = new System.Drawing.Point(318, 86);
			this.RadioButton29.Name = "RadioButton29";
			this.RadioButton29.Size = new System.Drawing.Size(82, 16);
			this.RadioButton29.TabIndex = 61;
			this.RadioButton29.TabStop = true;
			this.RadioButton29.Text = "URLデコード";
			this.RadioButton29.UseVisualStyleBackColor = true;
			// 
			// RadioButton28
			// 
			this.RadioButton28.AutoSize = true;
			this.RadioButton28.Location = new System.Drawing.Point(20, 196);
			this.RadioButton28.Name = "RadioButton28";
			this.RadioButton28.Size = new System.Drawing.Size(144, 16);
			this.RadioButton28.TabIndex = 19;
			this.RadioButton28.TabStop = true;
			this.RadioButton28.Text = "元のファイル名+ハッシュ名";
			this.RadioButton28.UseVisualStyleBackColor = true;
			// 
			// RadioButton16
			// 
			this.RadioButton16.AutoSize = true;
			this.RadioButton16.Location = new System.Drawing.Point(324, 108);
			this.RadioButton16.Name = "RadioButton16";
			this.RadioButton16.Size = new System.Drawing.Size(70, 16);
			this.RadioButton16.TabIndex = 18;
			this.RadioButton16.TabStop = true;
			this.RadioButton16.Text = "ハッシュ名";
			this.RadioButton16.UseVisualStyleBackColor = true;
			// 
			// RadioButton15
			// 
			this.RadioButton15.AutoSize = true;
			this.RadioButton15.Location = new System.Drawing.Point(197, 150);
			this.RadioButton15.Name = "RadioButton15";
			this.RadioButton15.Size = new System.Drawing.Size(111, 16);
			this.RadioButton15.TabIndex = 17;
			this.RadioButton15.TabStop = true;
			this.RadioButton15.Text = "ファイル名置き換え";
			this.RadioButton15.UseVisualStyleBackColor = true;
			// 
			// RadioButton24
			// 
			this.RadioButton24.AutoSize = true;
			this.RadioButton24.Location = new System.Drawing.Point(12, 60);
			this.RadioButton24.Name = "RadioButton24";
			this.RadioButton24.Size = new System.Drawing.Size(105, 16);
			this.RadioButton24.TabIndex = 16;
			this.RadioButton24.TabStop = true;
			this.RadioButton24.Text = "拡張子をリネーム";
			this.RadioButton24.UseVisualStyleBackColor = true;
			// 
			// RadioButton23
			// 
			this.RadioButton23.AutoSize = true;
			this.RadioButton23.Location = new System.Drawing.Point(196, 128);
			this.RadioButton23.Name = "RadioButton23";
			this.RadioButton23.Size = new System.Drawing.Size(121, 16);
			this.RadioButton23.TabIndex = 15;
			this.RadioButton23.TabStop = true;
			this.RadioButton23.Text = "元のファイル名+日付";
			this.RadioButton23.UseVisualStyleBackColor = true;
			// 
			// RadioButton22
			// 
			this.RadioButton22.AutoSize = true;
			this.RadioButton22.Location = new System.Drawing.Point(193, 105);
			this.RadioButton22.Name = "RadioButton22";
			this.RadioButton22.Size = new System.Drawing.Size(121, 16);
			this.RadioButton22.TabIndex = 14;
			this.RadioButton22.TabStop = true;
			this.RadioButton22.Text = "日付+元のファイル名";
			this.RadioButton22.UseVisualStyleBackColor = true;
			// 
			// RadioButton21
			// 
			this.RadioButton21.AutoSize = true;
			this.RadioButton21.Location = new System.Drawing.Point(314, 42);
			this.RadioButton21.Name = "RadioButton21";
			this.RadioButton21.Size = new System.Drawing.Size(80, 16);
			this.RadioButton21.TabIndex = 13;
			this.RadioButton21.TabStop = true;
			this.RadioButton21.Text = "全角を半角";
			this.RadioButton21.UseVisualStyleBackColor = true;
			// 
			// RadioButton20
			// 
			this.RadioButton20.AutoSize = true;
			this.RadioButton20.Location = new System.Drawing.Point(306, 16);
			this.RadioButton20.Name = "RadioButton20";
			this.RadioButton20.Size = new System.Drawing.Size(80, 16);
			this.RadioButton20.TabIndex = 12;
			this.RadioButton20.TabStop = true;
			this.RadioButton20.Text = "半角を全角";
			this.RadioButton20.UseVisualStyleBackColor = true;
			// 
			// RadioButton19
			// 
			this.RadioButton19.AutoSize = true;
			this.RadioButton19.Location = new System.Drawing.Point(196, 83);
			this.RadioButton19.Name = "RadioButton19";
			this.RadioButton19.Size = new System.Drawing.Size(104, 16);
			this.RadioButton19.TabIndex = 11;
			this.RadioButton19.TabStop = true;
			this.RadioButton19.Text = "片仮名を平仮名";
			this.RadioButton19.UseVisualStyleBackColor = true;
			// 
			// RadioButton18
			// 
			this.RadioButton18.AutoSize = true;
			this.RadioButton18.Location = new System.Drawing.Point(204, 39);
			this.RadioButton18.Name = "RadioButton18";
			this.RadioButton18.Size = new System.Drawing.Size(104, 16);
			this.RadioButton18.TabIndex = 10;
			this.RadioButton18.TabStop = true;
			this.RadioButton18.Text = "英文字を小文字";
			this.RadioButton18.UseVisualStyleBackColor = true;
			// 
			// RadioButton17
			// 
			this.RadioButton17.AutoSize = true;
			this.RadioButton17.Location = new System.Drawing.Point(197, 61);
			this.RadioButton17.Name = "RadioButton17";
			this.RadioButton17.Size = new System.Drawing.Size(104, 16);
			this.RadioButton17.TabIndex = 9;
			this.RadioButton17.TabStop = true;
			this.RadioButton17.Text = "平仮名を片仮名";
			this.RadioButton17.UseVisualStyleBackColor = true;
			// 
			// RadioButton14
			// 
			this.RadioButton14.AutoSize = true;
			this.RadioButton14.Location = new System.Drawing.Point(196, 16);
			this.RadioButton14.Name = "RadioButton14";
			this.RadioButton14.Size = new System.Drawing.Size(104, 16);
			this.RadioButton14.TabIndex = 8;
			this.RadioButton14.TabStop = true;
			this.RadioButton14.Text = "英文字を大文字";
			this.RadioButton14.UseVisualStyleBackColor = true;
			// 
			// RadioButton13
			// 
			this.RadioButton13.AutoSize = true;
			this.RadioButton13.Location = new System.Drawing.Point(6, 81);
			this.RadioButton13.Name = "RadioButton13";
			this.RadioButton13.Size = new System.Drawing.Size(179, 16);
			this.RadioButton13.TabIndex = 7;
			this.RadioButton13.TabStop = true;
			this.RadioButton13.Text = "元のファイル名+ランダムな文字列";
			this.RadioButton13.UseVisualStyleBackColor = true;
			// 
			// RadioButton12
			// 
			this.RadioButton12.AutoSize = true;
			this.RadioButton12.Location = new System.Drawing.Point(15, 128);
			this.RadioButton12.Name = "RadioButton12";
			this.RadioButton12.Size = new System.Drawing.Size(121, 16);
			this.RadioButton12.TabIndex = 6;
			this.RadioButton12.TabStop = true;
			this.RadioButton12.Text = "元のファイル名+連番";
			this.RadioButton12.UseVisualStyleBackColor = true;
			// 
			// RadioButton11
			// 
			this.RadioButton11.AutoSize = true;
			this.RadioButton11.Location = new System.Drawing.Point(11, 174);
			this.RadioButton11.Name = "RadioButton11";
			this.RadioButton11.Size = new System.Drawing.Size(157, 16);
			this.RadioButton11.TabIndex = 5;
			this.RadioButton11.TabStop = true;
			this.RadioButton11.Text = "元のファイル名+付加文字列";
			this.RadioButton11.UseVisualStyleBackColor = true;
			// 
			// RadioButton10
			// 
			this.RadioButton10.AutoSize = true;
			this.RadioButton10.Location = new System.Drawing.Point(6, 150);
			this.RadioButton10.Name = "RadioButton10";
			this.RadioButton10.Size = new System.Drawing.Size(157, 16);
			this.RadioButton10.TabIndex = 4;
			this.RadioButton10.TabStop = true;
			this.RadioButton10.Text = "付加文字列+元のファイル名";
			this.RadioButton10.UseVisualStyleBackColor = true;
			// 
			// RadioButton9
			// 
			this.RadioButton9.AutoSize = true;
			this.RadioButton9.Location = new System.Drawing.Point(12, 105);
			this.RadioButton9.Name = "RadioButton9";
			this.RadioButton9.Size = new System.Drawing.Size(121, 16);
			this.RadioButton9.TabIndex = 3;
			this.RadioButton9.TabStop = true;
			this.RadioButton9.Text = "連番+元のファイル名";
			this.RadioButton9.UseVisualStyleBackColor = true;
			// 
			// RadioButton8
			// 
			this.RadioButton8.AutoSize = true;
			this.RadioButton8.Location = new System.Drawing.Point(15, 38);
			this.RadioButton8.Name = "RadioButton8";
			this.RadioButton8.Size = new System.Drawing.Size(159, 16);
			this.RadioButton8.TabIndex = 2;
			this.RadioButton8.TabStop = true;
			this.RadioButton8.Text = "正規表現ファイル名置き換え";
			this.RadioButton8.UseVisualStyleBackColor = true;
			// 
			// RadioButton3
			// 
			this.RadioButton3.AutoSize = true;
			this.RadioButton3.Location = new System.Drawing.Point(307, 64);
			this.RadioButton3.Name = "RadioButton3";
			this.RadioButton3.Size = new System.Drawing.Size(93, 16);
			this.RadioButton3.TabIndex = 1;
			this.RadioButton3.TabStop = true;
			this.RadioButton3.Text = "連番にリネーム";
			this.RadioButton3.UseVisualStyleBackColor = true;
			// 
			// RadioButton4
			// 
			this.RadioButton4.AutoSize = true;
			this.RadioButton4.Checked = true;
			this.RadioButton4.Location = new System.Drawing.Point(20, 16);
			this.RadioButton4.Name = "RadioButton4";
			this.RadioButton4.Size = new System.Drawing.Size(151, 16);
			this.RadioButton4.TabIndex = 0;
			this.RadioButton4.TabStop = true;
			this.RadioButton4.Text = "ランダムな文字列にリネーム";
			this.RadioButton4.UseVisualStyleBackColor = true;
			// 
			// Label10
			// 
			this.Label10.AutoSize = true;
			this.Label10.Location = new System.Drawing.Point(178, 273);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(29, 12);
			this.Label10.TabIndex = 47;
			this.Label10.Text = "現在";
			// 
			// Label9
			// 
			this.Label9.AutoSize = true;
			this.Label9.Location = new System.Drawing.Point(43, 273);
			this.Label9.Name = "Label9";
			this.Label9.Size = new System.Drawing.Size(29, 12);
			this.Label9.TabIndex = 46;
			this.Label9.Text = "総数";
			// 
			// TextBox7
			// 
			this.TextBox7.Location = new System.Drawing.Point(168, 291);
			this.TextBox7.Name = "TextBox7";
			this.TextBox7.Size = new System.Drawing.Size(100, 19);
			this.TextBox7.TabIndex = 45;
			// 
			// TextBox1
			// 
			this.TextBox1.Location = new System.Drawing.Point(21, 291);
			this.TextBox1.Name = "TextBox1";
			this.TextBox1.Size = new System.Drawing.Size(100, 19);
			this.TextBox1.TabIndex = 44;
			// 
			// ProgressBar2
			// 
			this.ProgressBar2.Location = new System.Drawing.Point(6, 316);
			this.ProgressBar2.Name = "ProgressBar2";
			this.ProgressBar2.Size = new System.Drawing.Size(472, 23);
			this.ProgressBar2.TabIndex = 43;
			// 
			// Button9
			// 
			this.Button9.Location = new System.Drawing.Point(112, 88);
			this.Button9.Name = "Button9";
			this.Button9.Size = new System.Drawing.Size(75, 23);
			this.Button9.TabIndex = 27;
			this.Button9.Text = "戻す";
			this.Button9.UseVisualStyleBackColor = true;
			this.Button9.Click += new System.EventHandler(this.Button9_Click_1);
			// 
			// Button8
			// 
			this.Button8.Location = new System.Drawing.Point(193, 88);
			this.Button8.Name = "Button8";
			this.Button8.Size = new System.Drawing.Size(75, 23);
			this.Button8.TabIndex = 26;
			this.Button8.Text = "実行";
			this.Button8.UseVisualStyleBackColor = true;
			this.Button8.Click += new System.EventHandler(this.Button8_Click_1);
			// 
			// CheckBox1
			// 
			this.CheckBox1.AutoSize = true;
			this.CheckBox1.Location = new System.Drawing.Point(13, 20);
			this.CheckBox1.Name = "CheckBox1";
			this.CheckBox1.Size = new System.Drawing.Size(118, 16);
			this.CheckBox1.TabIndex = 11;
			this.CheckBox1.Text = "サブフォルダを含める";
			this.CheckBox1.UseVisualStyleBackColor = true;
			// 
			// Button4
			// 
			this.Button4.Location = new System.Drawing.Point(18, 45);
			this.Button4.Name = "Button4";
			this.Button4.Size = new System.Drawing.Size(75, 23);
			this.Button4.TabIndex = 25;
			this.Button4.Text = "クリア";
			this.Button4.UseVisualStyleBackColor = true;
			this.Button4.Click += new System.EventHandler(this.Button4_Click_1);
			// 
			// TextBox2
			// 
			this.TextBox2.Location = new System.Drawing.Point(9, 345);
			this.TextBox2.Multiline = true;
			this.TextBox2.Name = "TextBox2";
			this.TextBox2.Size = new System.Drawing.Size(619, 102);
			this.TextBox2.TabIndex = 21;
			// 
			// CheckBox2
			// 
			this.CheckBox2.AutoSize = true;
			this.CheckBox2.Location = new System.Drawing.Point(219, 49);
			this.CheckBox2.Name = "CheckBox2";
			this.CheckBox2.Size = new System.Drawing.Size(67, 16);
			this.CheckBox2.TabIndex = 24;
			this.CheckBox2.Text = "保留する";
			this.CheckBox2.UseVisualStyleBackColor = true;
			// 
			// Button3
			// 
			this.Button3.Location = new System.Drawing.Point(112, 45);
			this.Button3.Name = "Button3";
			this.Button3.Size = new System.Drawing.Size(75, 23);
			this.Button3.TabIndex = 15;
			this.Button3.Text = "閉じる";
			this.Button3.UseVisualStyleBackColor = true;
			this.Button3.Click += new System.EventHandler(this.Button3_Click_1);
			// 
			// Button2
			// 
			this.Button2.Location = new System.Drawing.Point(18, 88);
			this.Button2.Name = "Button2";
			this.Button2.Size = new System.Drawing.Size(75, 23);
			this.Button2.TabIndex = 14;
			this.Button2.Text = "停止";
			this.Button2.UseVisualStyleBackColor = true;
			this.Button2.Click += new System.EventHandler(this.Button2_Click_1);
			// 
			// TabPage2
			// 
			this.TabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.TabPage2.Controls.Add(this.Label5);
			this.TabPage2.Controls.Add(this.Label4);
			this.TabPage2.Controls.Add(this.TextBox5);
			this.TabPage2.Controls.Add(this.TextBox3);
			this.TabPage2.Controls.Add(this.ProgressBar1);
			this.TabPage2.Controls.Add(this.Button7);
			this.TabPage2.Controls.Add(this.Button6);
			this.TabPage2.Controls.Add(this.Button5);
			this.TabPage2.Controls.Add(this.ListBox2);
			this.TabPage2.Controls.Add(this.ListBox1);
			this.TabPage2.Location = new System.Drawing.Point(4, 22);
			this.TabPage2.Name = "TabPage2";
			this.TabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.TabPage2.Size = new System.Drawing.Size(707, 444);
			this.TabPage2.TabIndex = 1;
			this.TabPage2.Text = "保留";
			// 
			// Label5
			// 
			this.Label5.AutoSize = true;
			this.Label5.Location = new System.Drawing.Point(191, 361);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(29, 12);
			this.Label5.TabIndex = 36;
			this.Label5.Text = "現在";
			// 
			// Label4
			// 
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(21, 361);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(29, 12);
			this.Label4.TabIndex = 35;
			this.Label4.Text = "総数";
			// 
			// TextBox5
			// 
			this.TextBox5.Location = new System.Drawing.Point(235, 358);
			this.TextBox5.Name = "TextBox5";
			this.TextBox5.Size = new System.Drawing.Size(100, 19);
			this.TextBox5.TabIndex = 34;
			// 
			// TextBox3
			// 
			this.TextBox3.Location = new System.Drawing.Point(70, 358);
			this.TextBox3.Name = "TextBox3";
			this.TextBox3.Size = new System.Drawing.Size(100, 19);
			this.TextBox3.TabIndex = 33;
			// 
			// ProgressBar1
			// 
			this.ProgressBar1.Location = new System.Drawing.Point(6, 389);
			this.ProgressBar1.Name = "ProgressBar1";
			this.ProgressBar1.Size = new System.Drawing.Size(373, 24);
			this.ProgressBar1.TabIndex = 32;
			// 
			// Button7
			// 
			this.Button7.Location = new System.Drawing.Point(238, 316);
			this.Button7.Name = "Button7";
			this.Button7.Size = new System.Drawing.Size(75, 23);
			this.Button7.TabIndex = 31;
			this.Button7.Text = "戻す";
			this.Button7.UseVisualStyleBackColor = true;
			this.Button7.Click += new System.EventHandler(this.Button7_Click);
			// 
			// Button6
			// 
			this.Button6.Location = new System.Drawing.Point(146, 316);
			this.Button6.Name = "Button6";
			this.Button6.Size = new System.Drawing.Size(75, 23);
			this.Button6.TabIndex = 30;
			this.Button6.Text = "実行";
			this.Button6.UseVisualStyleBackColor = true;
			this.Button6.Click += new System.EventHandler(this.Button6_Click);
			// 
			// Button5
			// 
			this.Button5.Location = new System.Drawing.Point(23, 316);
			this.Button5.Name = "Button5";
			this.Button5.Size = new System.Drawing.Size(75, 23);
			this.Button5.TabIndex = 26;
			this.Button5.Text = "クリアー";
			this.Button5.UseVisualStyleBackColor = true;
			this.Button5.Click += new System.EventHandler(this.Button5_Click);
			// 
			// ListBox2
			// 
			this.ListBox2.FormattingEnabled = true;
			this.ListBox2.ItemHeight = 12;
			this.ListBox2.Location = new System.Drawing.Point(7, 162);
			this.ListBox2.Name = "ListBox2";
			this.ListBox2.Size = new System.Drawing.Size(522, 136);
			this.ListBox2.TabIndex = 28;
			this.ListBox2.SelectedIndexChanged += new System.EventHandler(this.ListBox2_SelectedIndexChanged);
			// 
			// ListBox1
			// 
			this.ListBox1.FormattingEnabled = true;
			this.ListBox1.HorizontalScrollbar = true;
			this.ListBox1.ItemHeight = 12;
			this.ListBox1.Location = new System.Drawing.Point(7, 6);
			this.ListBox1.Name = "ListBox1";
			this.ListBox1.Size = new System.Drawing.Size(521, 136);
			this.ListBox1.TabIndex = 27;
			this.ListBox1.SelectedIndexChanged += new System.EventHandler(this.ListBox1_SelectedIndexChanged);
			// 
			// TabPage3
			// 
			this.TabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.TabPage3.Controls.Add(this.Label17);
			this.TabPage3.Controls.Add(this.TextBox15);
			this.TabPage3.Controls.Add(this.Label16);
			this.TabPage3.Controls.Add(this.Label15);
			this.TabPage3.Controls.Add(this.TextBox16);
			this.TabPage3.Controls.Add(this.CheckBox9);
			this.TabPage3.Controls.Add(this.CheckBox7);
			this.TabPage3.Controls.Add(this.TextBox14);
			this.TabPage3.Controls.Add(this.GroupBox4);
			this.TabPage3.Controls.Add(this.Label14);
			this.TabPage3.Controls.Add(this.TextBox13);
			this.TabPage3.Controls.Add(this.CheckBox8);
			this.TabPage3.Controls.Add(this.TextBox12);
			this.TabPage3.Controls.Add(this.Button16);
			this.TabPage3.Controls.Add(this.Button17);
			this.TabPage3.Controls.Add(this.Label2);
			this.TabPage3.Controls.Add(this.TextBox11);
			this.TabPage3.Controls.Add(this.GroupBox3);
			this.TabPage3.Controls.Add(this.CheckBox5);
			this.TabPage3.Controls.Add(this.TextBox6);
			this.TabPage3.Controls.Add(this.Label7);
			this.TabPage3.Controls.Add(this.TrackBar1);
			this.TabPage3.Controls.Add(this.Label12);
			this.TabPage3.Controls.Add(this.ComboBox1);
			this.TabPage3.Controls.Add(this.GroupBox2);
			this.TabPage3.Controls.Add(this.Label3);
			this.TabPage3.Controls.Add(this.TextBox4);
			this.TabPage3.Controls.Add(this.CheckBox4);
			this.TabPage3.Controls.Add(this.CheckBox3);
			this.TabPage3.Controls.Add(this.Button1);
			this.TabPage3.Location = new System.Drawing.Point(4, 22);
			this.TabPage3.Name = "TabPage3";
			this.TabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.TabPage3.Size = new System.Drawing.Size(707, 444);
			this.TabPage3.TabIndex = 2;
			this.TabPage3.Text = "設定";
			// 
			// Label17
			// 
			this.Label17.AutoSize = true;
			this.Label17.Location = new System.Drawing.Point(486, 139);
			this.Label17.Name = "Label17";
			this.Label17.Size = new System.Drawing.Size(87, 12);
			this.Label17.TabIndex = 132;
			this.Label17.Text = "連番の初期数値";
			// 
			// TextBox15
			// 
			this.TextBox15.Location = new System.Drawing.Point(488, 162);
			this.TextBox15.Name = "TextBox15";
			this.TextBox15.Size = new System.Drawing.Size(100, 19);
			this.TextBox15.TabIndex = 131;
			this.TextBox15.Text = "1";
			// 
			// Label16
			// 
			this.Label16.AutoSize = true;
			this.Label16.Location = new System.Drawing.Point(486, 196);
			this.Label16.Name = "Label16";
			this.Label16.Size = new System.Drawing.Size(94, 12);
			this.Label16.TabIndex = 130;
			this.Label16.Text = "連番で上げる数値";
			// 
			// Label15
			// 
			this.Label15.AutoSize = true;
			this.Label15.Location = new System.Drawing.Point(478, 41);
			this.Label15.Name = "Label15";
			this.Label15.Size = new System.Drawing.Size(143, 12);
			this.Label15.TabIndex = 129;
			this.Label15.Text = "連番で0を付ける場合の桁数";
			// 
			// TextBox16
			// 
			this.TextBox16.Location = new System.Drawing.Point(486, 214);
			this.TextBox16.Name = "TextBox16";
			this.TextBox16.Size = new System.Drawing.Size(100, 19);
			this.TextBox16.TabIndex = 128;
			this.TextBox16.Text = "1";
			// 
			// CheckBox9
			// 
			this.CheckBox9.AutoSize = true;
			this.CheckBox9.Location = new System.Drawing.Point(484, 98);
			this.CheckBox9.Name = "CheckBox9";
			this.CheckBox9.Size = new System.Drawing.Size(89, 16);
			this.CheckBox9.TabIndex = 126;
			this.CheckBox9.Text = "連番で下げる";
			this.CheckBox9.UseVisualStyleBackColor = true;
			// 
			// CheckBox7
			// 
			this.CheckBox7.AutoSize = true;
			this.CheckBox7.Location = new System.Drawing.Point(484, 15);
			this.CheckBox7.Name = "CheckBox7";
			this.CheckBox7.Size = new System.Drawing.Size(137, 16);
			this.CheckBox7.TabIndex = 125;
			this.CheckBox7.Text = "連番で先頭に0を付ける";
			this.CheckBox7.UseVisualStyleBackColor = true;
			// 
			// TextBox14
			// 
			this.TextBox14.Location = new System.Drawing.Point(480, 65);
			this.TextBox14.Name = "TextBox14";
			this.TextBox14.Size = new System.Drawing.Size(100, 19);
			this.TextBox14.TabIndex = 124;
			this.TextBox14.Text = "3";
			// 
			// GroupBox4
			// 
			this.GroupBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.GroupBox4.Controls.Add(this.RadioButton36);
			this.GroupBox4.Controls.Add(this.RadioButton35);
			this.GroupBox4.Location = new System.Drawing.Point(394, 265);
			this.GroupBox4.Name = "GroupBox4";
			this.GroupBox4.Size = new System.Drawing.Size(92, 69);
			this.GroupBox4.TabIndex = 123;
			this.GroupBox4.TabStop = false;
			this.GroupBox4.Text = "ハッシュの設定";
			// 
			// RadioButton36
			// 
			this.RadioButton36.AutoSize = true;
			this.RadioButton36.Location = new System.Drawing.Point(7, 41);
			this.RadioButton36.Name = "RadioButton36";
			this.RadioButton36.Size = new System.Drawing.Size(47, 16);
			this.RadioButton36.TabIndex = 1;
			this.RadioButton36.Text = "CRC";
			this.RadioButton36.UseVisualStyleBackColor = true;
			// 
			// RadioButton35
			// 
			this.RadioButton35.AutoSize = true;
			this.RadioButton35.Checked = true;
			this.RadioButton35.Location = new System.Drawing.Point(8, 18);
			this.RadioButton35.Name = "RadioButton35";
			this.RadioButton35.Size = new System.Drawing.Size(46, 16);
			this.RadioButton35.TabIndex = 0;
			this.RadioButton35.TabStop = true;
			this.RadioButton35.Text = "MD5";
			this.RadioButton35.UseVisualStyleBackColor = true;
			// 
			// Label14
			// 
			this.Label14.AutoSize = true;
			this.Label14.Location = new System.Drawing.Point(368, 366);
			this.Label14.Name = "Label14";
			this.Label14.Size = new System.Drawing.Size(135, 12);
			this.Label14.TabIndex = 122;
			this.Label14.Text = "文字数削除の指定文字数";
			// 
			// TextBox13
			// 
			this.TextBox13.Location = new System.Drawing.Point(356, 384);
			this.TextBox13.Name = "TextBox13";
			this.TextBox13.Size = new System.Drawing.Size(130, 19);
			this.TextBox13.TabIndex = 121;
			this.TextBox13.Text = "5";
			// 
			// CheckBox8
			// 
			this.CheckBox8.AutoSize = true;
			this.CheckBox8.Checked = true;
			this.CheckBox8.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheckBox8.Location = new System.Drawing.Point(191, 81);
			this.CheckBox8.Name = "CheckBox8";
			this.CheckBox8.Size = new System.Drawing.Size(249, 16);
			this.CheckBox8.TabIndex = 120;
			this.CheckBox8.Text = "入力した拡張子を自動で拡張子.txtに追加する";
			this.CheckBox8.UseVisualStyleBackColor = true;
			// 
			// TextBox12
			// 
			this.TextBox12.Location = new System.Drawing.Point(277, 15);
			this.TextBox12.Name = "TextBox12";
			this.TextBox12.Size = new System.Drawing.Size(121, 19);
			this.TextBox12.TabIndex = 119;
			// 
			// Button16
			// 
			this.Button16.Location = new System.Drawing.Point(222, 320);
			this.Button16.Name = "Button16";
			this.Button16.Size = new System.Drawing.Size(99, 23);
			this.Button16.TabIndex = 118;
			this.Button16.Text = "設定書き込み";
			this.Button16.UseVisualStyleBackColor = true;
			this.Button16.Click += new System.EventHandler(this.Button16_Click);
			// 
			// Button17
			// 
			this.Button17.Location = new System.Drawing.Point(222, 364);
			this.Button17.Name = "Button17";
			this.Button17.Size = new System.Drawing.Size(99, 26);
			this.Button17.TabIndex = 117;
			this.Button17.Text = "設定読み込み";
			this.Button17.UseVisualStyleBackColor = true;
			this.Button17.Click += new System.EventHandler(this.Button17_Click);
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(232, 261);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(63, 12);
			this.Label2.TabIndex = 60;
			this.Label2.Text = "日付の形式";
			// 
			// TextBox11
			// 
			this.TextBox11.Location = new System.Drawing.Point(234, 281);
			this.TextBox11.Name = "TextBox11";
			this.TextBox11.Size = new System.Drawing.Size(120, 19);
			this.TextBox11.TabIndex = 59;
			// 
			// GroupBox3
			// 
			this.GroupBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.GroupBox3.Controls.Add(this.RadioButton27);
			this.GroupBox3.Controls.Add(this.RadioButton26);
			this.GroupBox3.Controls.Add(this.RadioButton25);
			this.GroupBox3.Location = new System.Drawing.Point(20, 240);
			this.GroupBox3.Name = "GroupBox3";
			this.GroupBox3.Size = new System.Drawing.Size(190, 94);
			this.GroupBox3.TabIndex = 58;
			this.GroupBox3.TabStop = false;
			this.GroupBox3.Text = "日付に変更で変更する日付の設定";
			// 
			// RadioButton27
			// 
			this.RadioButton27.AutoSize = true;
			this.RadioButton27.Location = new System.Drawing.Point(6, 62);
			this.RadioButton27.Name = "RadioButton27";
			this.RadioButton27.Size = new System.Drawing.Size(103, 16);
			this.RadioButton27.TabIndex = 2;
			this.RadioButton27.TabStop = true;
			this.RadioButton27.Text = "ファイルの作成日";
			this.RadioButton27.UseVisualStyleBackColor = true;
			// 
			// RadioButton26
			// 
			this.RadioButton26.AutoSize = true;
			this.RadioButton26.Location = new System.Drawing.Point(6, 40);
			this.RadioButton26.Name = "RadioButton26";
			this.RadioButton26.Size = new System.Drawing.Size(103, 16);
			this.RadioButton26.TabIndex = 1;
			this.RadioButton26.Text = "ファイルの更新日";
			this.RadioButton26.UseVisualStyleBackColor = true;
			// 
			// RadioButton25
			// 
			this.RadioButton25.AutoSize = true;
			this.RadioButton25.Checked = true;
			this.RadioButton25.Location = new System.Drawing.Point(6, 17);
			this.RadioButton25.Name = "RadioButton25";
			this.RadioButton25.Size = new System.Drawing.Size(81, 16);
			this.RadioButton25.TabIndex = 0;
			this.RadioButton25.TabStop = true;
			this.RadioButton25.Text = "現在の日付";
			this.RadioButton25.UseVisualStyleBackColor = true;
			// 
			// CheckBox5
			// 
			this.CheckBox5.AutoSize = true;
			this.CheckBox5.Checked = true;
			this.CheckBox5.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheckBox5.Location = new System.Drawing.Point(26, 349);
			this.CheckBox5.Name = "CheckBox5";
			this.CheckBox5.Size = new System.Drawing.Size(168, 16);
			this.CheckBox5.TabIndex = 57;
			this.CheckBox5.Text = "除外フォルダ機能を有効にする";
			this.CheckBox5.UseVisualStyleBackColor = true;
			// 
			// TextBox6
			// 
			this.TextBox6.Location = new System.Drawing.Point(83, 146);
			this.TextBox6.Name = "TextBox6";
			this.TextBox6.Size = new System.Drawing.Size(100, 19);
			this.TextBox6.TabIndex = 55;
			this.TextBox6.Text = "8";
			// 
			// Label7
			// 
			this.Label7.AutoSize = true;
			this.Label7.Location = new System.Drawing.Point(32, 148);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(29, 12);
			this.Label7.TabIndex = 56;
			this.Label7.Text = "桁数";
			// 
			// TrackBar1
			// 
			this.TrackBar1.Location = new System.Drawing.Point(20, 182);
			this.TrackBar1.Maximum = 20;
			this.TrackBar1.Minimum = 1;
			this.TrackBar1.Name = "TrackBar1";
			this.TrackBar1.Size = new System.Drawing.Size(275, 45);
			this.TrackBar1.TabIndex = 54;
			this.TrackBar1.Value = 8;
			this.TrackBar1.Scroll += new System.EventHandler(this.TrackBar1_Scroll_1);
			// 
			// Label12
			// 
			this.Label12.AutoSize = true;
			this.Label12.Location = new System.Drawing.Point(213, 50);
			this.Label12.Name = "Label12";
			this.Label12.Size = new System.Drawing.Size(41, 12);
			this.Label12.TabIndex = 46;
			this.Label12.Text = "拡張子";
			// 
			// ComboBox1
			// 
			this.ComboBox1.FormattingEnabled = true;
			this.ComboBox1.Location = new System.Drawing.Point(277, 47);
			this.ComboBox1.Name = "ComboBox1";
			this.ComboBox1.Size = new System.Drawing.Size(121, 20);
			this.ComboBox1.TabIndex = 45;
			this.ComboBox1.SelectedIndexChanged += new System.EventHandler(this.ComboBox1_SelectedIndexChanged);
			// 
			// GroupBox2
			// 
			this.GroupBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.GroupBox2.Controls.Add(this.RadioButton1);
			this.GroupBox2.Controls.Add(this.Label6);
			this.GroupBox2.Controls.Add(this.RadioButton2);
			this.GroupBox2.Controls.Add(this.RadioButton5);
			this.GroupBox2.Controls.Add(this.RadioButton6);
			this.GroupBox2.Controls.Add(this.RadioButton7);
			this.GroupBox2.Location = new System.Drawing.Point(301, 120);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(177, 126);
			this.GroupBox2.TabIndex = 43;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "使用文字";
			// 
			// RadioButton1
			// 
			this.RadioButton1.AutoSize = true;
			this.RadioButton1.Checked = true;
			this.RadioButton1.Location = new System.Drawing.Point(12, 19);
			this.RadioButton1.Name = "RadioButton1";
			this.RadioButton1.Size = new System.Drawing.Size(121, 16);
			this.RadioButton1.TabIndex = 14;
			this.RadioButton1.TabStop = true;
			this.RadioButton1.Text = "英文(大文字+小文字)+数字";
			this.RadioButton1.UseVisualStyleBackColor = true;
			// 
			// Label6
			// 
			this.Label6.AutoSize = true;
			this.Label6.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Label6.Location = new System.Drawing.Point(63, 61);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(0, 27);
			this.Label6.TabIndex = 10;
			// 
			// RadioButton2
			// 
			this.RadioButton2.AutoSize = true;
			this.RadioButton2.Location = new System.Drawing.Point(12, 42);
			this.RadioButton2.Name = "RadioButton2";
			this.RadioButton2.Size = new System.Drawing.Size(163, 16);
			this.RadioButton2.TabIndex = 15;
			this.RadioButton2.TabStop = true;
			this.RadioButton2.Text = "英文(小文字)+数字";
			this.RadioButton2.UseVisualStyleBackColor = true;
			// 
			// RadioButton5
			// 
			this.RadioButton5.AutoSize = true;
			this.RadioButton5.Location = new System.Drawing.Point(12, 63);
			this.RadioButton5.Name = "RadioButton5";
			this.RadioButton5.Size = new System.Drawing.Size(47, 16);
			this.RadioButton5.TabIndex = 16;
			this.RadioButton5.TabStop = true;
			this.RadioButton5.Text = "数字";
			this.RadioButton5.UseVisualStyleBackColor = true;
			// 
			// RadioButton6
			// 
			this.RadioButton6.AutoSize = true;
			this.RadioButton6.Location = new System.Drawing.Point(12, 84);
			this.RadioButton6.Name = "RadioButton6";
			this.RadioButton6.Size = new System.Drawing.Size(93, 16);
			this.RadioButton6.TabIndex = 17;
			this.RadioButton6.TabStop = true;
			this.RadioButton6.Text = "英文(小文字）";
			this.RadioButton6.UseVisualStyleBackColor = true;
			// 
			// RadioButton7
			// 
			this.RadioButton7.AutoSize = true;
			this.RadioButton7.Location = new System.Drawing.Point(12, 106);
			this.RadioButton7.Name = "RadioButton7";
			this.RadioButton7.Size = new System.Drawing.Size(91, 16);
			this.RadioButton7.TabIndex = 20;
			this.RadioButton7.TabStop = true;
			this.RadioButton7.Text = "英文(大文字)";
			this.RadioButton7.UseVisualStyleBackColor = true;
			// 
			// Label3
			// 
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(20, 79);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(50, 12);
			this.Label3.TabIndex = 17;
			this.Label3.Text = "wait数値";
			// 
			// TextBox4
			// 
			this.TextBox4.Location = new System.Drawing.Point(11, 98);
			this.TextBox4.Name = "TextBox4";
			this.TextBox4.Size = new System.Drawing.Size(125, 19);
			this.TextBox4.TabIndex = 16;
			this.TextBox4.Text = "100";
			// 
			// CheckBox4
			// 
			this.CheckBox4.AutoSize = true;
			this.CheckBox4.Location = new System.Drawing.Point(7, 51);
			this.CheckBox4.Name = "CheckBox4";
			this.CheckBox4.Size = new System.Drawing.Size(63, 16);
			this.CheckBox4.TabIndex = 1;
			this.CheckBox4.Text = "log出力";
			this.CheckBox4.UseVisualStyleBackColor = true;
			// 
			// CheckBox3
			// 
			this.CheckBox3.AutoSize = true;
			this.CheckBox3.Checked = true;
			this.CheckBox3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheckBox3.Location = new System.Drawing.Point(6, 20);
			this.CheckBox3.Name = "CheckBox3";
			this.CheckBox3.Size = new System.Drawing.Size(162, 16);
			this.CheckBox3.TabIndex = 0;
			this.CheckBox3.Text = "Listboxを使う（戻るが使える）";
			this.CheckBox3.UseVisualStyleBackColor = true;
			// 
			// Button1
			// 
			this.Button1.Location = new System.Drawing.Point(119, 52);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(75, 23);
			this.Button1.TabIndex = 12;
			this.Button1.Text = "Ver";
			this.Button1.UseVisualStyleBackColor = true;
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(712, 484);
			this.Controls.Add(this.TabControl1);
			this.Name = "Form1";
			this.Text = "多機能リネーム君";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.TabControl1.ResumeLayout(false);
			this.TabPage1.ResumeLayout(false);
			this.TabPage1.PerformLayout();
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.TabPage2.ResumeLayout(false);
			this.TabPage2.PerformLayout();
			this.TabPage3.ResumeLayout(false);
			this.TabPage3.PerformLayout();
			this.GroupBox4.ResumeLayout(false);
			this.GroupBox4.PerformLayout();
			this.GroupBox3.ResumeLayout(false);
			this.GroupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TrackBar1)).EndInit();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The closing handler saves settings on every close, and AllowDrop with the two drag
		/// handlers turns the whole form into the drop target.
		/// </summary>
		public Form1()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			FormClosing += new System.Windows.Forms.FormClosingEventHandler(formClosing);

			this.AllowDrop = true;

			this.DragDrop += new DragEventHandler(Form1_DragDrop);
			this.DragEnter += new DragEventHandler(Form1_DragEnter);
		}

		
	   
		#region ボタンクリック 

		private void Button9_Click(object sender, System.EventArgs e)
		{


		}
		private void Button8_Click(object sender, System.EventArgs e)
		{

		}

		private void Button4_Click(object sender, System.EventArgs e)
		{

		}

		private void Button3_Click(object sender, System.EventArgs e)
		{


		}

		private void Button2_Click(object sender, System.EventArgs e)
		{


		}
		/// <summary>
		/// Routes text to a control chosen by mes_sel: 1 replaces TextBox2, 2 appends a new line
		/// and then the text (so "a" plus "x" becomes "a", newline, "x"), 3 clears TextBox2 and
		/// ignores mes_val, 4 to 7 replace TextBox3, TextBox5, TextBox1 and TextBox7; any other
		/// value does nothing.
		/// </summary>
		public void mes1_kansu(string mes_val, int mes_sel)
		{
			if (mes_sel == 1)
			{
				this.TextBox2.Clear();
				this.TextBox2.AppendText(mes_val);
			}
			// Mode 2 is the one every catch block in this form uses, so errors accumulate in
			// TextBox2 instead of overwriting each other.
			if (mes_sel == 2)
			{

				this.TextBox2.AppendText(Environment.NewLine);
				this.TextBox2.AppendText(mes_val);

			}
			if (mes_sel == 3)
			{
				this.TextBox2.Clear();
			}
			if (mes_sel == 4)
			{
				this.TextBox3.Clear();
				this.TextBox3.AppendText(mes_val);
			}
			if (mes_sel == 5)
			{
				this.TextBox5.Clear();
				this.TextBox5.AppendText(mes_val);
			}
			if (mes_sel == 6)
			{
				this.TextBox1.Clear();
				this.TextBox1.AppendText(mes_val);
			}
			if (mes_sel == 7)
			{
				this.TextBox7.Clear();
				this.TextBox7.AppendText(mes_val);
			}
		}

		#endregion


		public string[] ng_dir
		{
			get
			{
				return _ng_dir;
			}
			set
			{
				_ng_dir = value;
			}
		}


		#region ボタンクリック 

		private void TrackBar1_Scroll(object sender, System.EventArgs e)
		{
			TextBox6.Text = TrackBar1.Value.ToString();

		}


		/// <summary>
		/// "end" is the only value the start paths accept; any other value makes them refuse with a
		/// message.
		/// </summary>
		public string end_flag
		{
			get
			{
				return _end_flag;
			}

			set
			{
				_end_flag = value;
			}
		}

		public string stop_flag
		{
			get
			{
				return _stop_flag;
			}

			set
			{
				_stop_flag = value;
			}
		}
		#endregion


		#region スレッド処理

		public string[] strFileName
		{
			get
			{
				return _strFileName;
			}

			set
			{
				_strFileName = value;
			}
		}
		#endregion


		public void list_box_clear()
		{
			ListBox1.Items.Clear();
			ListBox2.Items.Clear();
		}


		/// <summary>
		/// Keeps a before/after pair visible in the two lists: an entry equal to the name, case
		/// included, is selected, otherwise the name is appended.
		/// </summary>
		public void list_box(string before_name, string after_name)
		{
			try
			{
			   


				ListBox1.ClearSelected();
				int index1 = -1;
				index1 = ListBox1.Items.IndexOf(before_name);
				if (index1 != -1)
				{
					// Selecting an item raises SelectedIndexChanged, whose handler opens the path
					// with its associated program if it exists as a file.
					ListBox1.SetSelected(index1, true);
				}
				else
				{
					ListBox1.Items.Add(before_name);
				}


				ListBox2.ClearSelected();
				int index2 = -1;
				index2 = ListBox2.Items.IndexOf(after_name);
				if (index2 != -1)
				{
					ListBox2.SetSelected(index2, true);
				}
				else
				{
					ListBox2.Items.Add(after_name);
				}



			}
			catch (Exception ex)
			{

				mes1_kansu(ex.Message, 2);
			}


		}

		/// <summary>
		/// Reads a Shift_JIS text file into lines; on any failure it reports the message and
		/// returns watashi unchanged, so a caller passing null gets null back.
		/// </summary>
		private string[] hokanb_st(string uketori,
			string[] watashi)
		{


			try
			{


				string file_name = uketori;

				System.Text.Encoding code = System.Text.Encoding.GetEncoding("shift_jis");
				watashi = System.IO.File.ReadAllLines(file_name, code);

			}
			catch (Exception ex)
			{

				mes1_kansu(ex.Message, 2);
			}
			return watashi;

		}

		/// <summary>
		/// Sets ProgressBar2 by selector: 1 Minimum, 2 Maximum, 3 Value. A value outside
		/// Minimum..Maximum throws, for example 11 against a Maximum of 10, and the message is
		/// appended to TextBox2, so Maximum must be set before Value.
		/// </summary>
		public void prog2(int uketori, int selelct_c)
		{
			try
			{

				if (selelct_c == 1)
				{
					this.ProgressBar2.Minimum = uketori;

				}
				if (selelct_c == 2)
				{
					this.ProgressBar2.Maximum = uketori;


				}
				if (selelct_c == 3)
				{
					this.ProgressBar2.Value = uketori;

				}
			}
			catch (Exception ex)
			{

				mes1_kansu(ex.Message, 2);
			}
		}

		/// <summary>
		/// Same selector scheme as prog2, applied to ProgressBar1 on the hold tab.
		/// </summary>
		public void prog(int uketori, int selelct_c)
		{
			try
			{

				if (selelct_c == 1)
				{
					this.ProgressBar1.Minimum = uketori;

				}
				if (selelct_c == 2)
				{
					this.ProgressBar1.Maximum = uketori;


				}
				if (selelct_c == 3)
				{
					this.ProgressBar1.Value = uketori;

				}
			}
			catch (Exception ex)
			{

				mes1_kansu(ex.Message, 2);
			}
		}

		/// <summary>
		/// Only file-drop data gets the Copy effect; anything else is refused, so DragDrop never
		/// sees it.
		/// </summary>
		private void Form1_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop) == true)
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// The dropped paths are stored before the end_flag check, so a drop made while a worker
		/// runs still replaces strFileName without starting a new thread.
		/// </summary>
		private void Form1_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				//ドロップされたファイル名を配列に取得する
				this.strFileName = (string[])e.Data.GetData(DataFormats.FileDrop, false);

				if (CheckBox6.Checked == false)
				{

					//拡張子のファイルの生成　
					if (CheckBox8.Checked == true && RadioButton24.Checked == true)
					{
						// When extension rename (RadioButton24) and CheckBox8 are both on,
						// TextBox12's extension goes to ex_write before the thread starts.
						ex_write s1 = new ex_write(this);

						s1.ex_write_sub(TextBox12.Text);



					}
					if (this.end_flag == "end")
					{

						th1 = new Thread(start_thread);
						th1.Start(); 

					}
				}

				if (CheckBox6.Checked == true)
				{
					// In folder mode only the first dropped path is used; the others are ignored.
					string filename = this.strFileName[0];

					if (this.end_flag == "end")
					{

						if (System.IO.Directory.Exists(filename))
						{


							th1 = new Thread(start_thread4);
							th1.Start();

						}
						else
						{
							TextBox2.Clear();
							TextBox2.AppendText("そのフォルダーは存在しません。");
						}

					}

				}
			}
			catch (Exception ex)
			{

				mes1_kansu(ex.Message, 2);
			}

		}


		/// <summary>
		/// Copies each appSettings key into its control in order; a missing key gives null from
		/// GetValues, so value1[0] throws, the catch reports it, and the keys after it keep their
		/// current values while earlier ones are already applied.
		/// </summary>
		private void read_config_file()
		{
			if (File.Exists("./多機能リネーム君.exe.config"))
			{



				try
				{




					#region 設定ファイルを読み込む
					// 書き込みと同じexeの設定ファイルから毎回読む（MonoではRefreshSectionでAppSettingsが更新されないため）
					NameValueCollection appSettings = new NameValueCollection();
					foreach (KeyValueConfigurationElement setting in ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings)
					{
						appSettings.Add(setting.Key, setting.Value);
					}
					bool_to_text bool_data1 = new bool_to_text();
					// 実際にキーに対して登録されていた値を表示
					string[] value1 = null;


					value1 = appSettings.GetValues("サブフォルダ");
					this.CheckBox1.Checked = bool_data1.to_bool(value1[0].ToString());

					value1 = appSettings.GetValues("保留機能");
					this.CheckBox2.Checked = bool_data1.to_bool(value1[0].ToString());

					value1 = appSettings.GetValues("log出力");
					this.CheckBox4.Checked = bool_data1.to_bool(value1[0].ToString());

					value1 = appSettings.GetValues("Listbox");
					this.CheckBox3.Checked = bool_data1.to_bool(value1[0].ToString());

					value1 = appSettings.GetValues("wait数値");
					this.TextBox4.Text = (value1[0].ToString());

					value1 = appSettings.GetValues("除外フォルダ機能");
					this.CheckBox5.Checked = bool_data1.to_bool(value1[0].ToString());

					value1 = appSettings.GetValues("日付の形式");
					this.TextBox11.Text = (value1[0].ToString());

					value1 = appSettings.GetValues("拡張子");
					this.TextBox12.Text = (value1[0].ToString());

					value1 = appSettings.GetValues("文字数削除の指定文字数");
					this.TextBox13.Text = (value1[0].ToString());

					// The value 1 selects CRC (RadioButton36) and any other number MD5
					// (RadioButton35); a non-number makes int.Parse throw into the catch.
					value1 = appSettings.GetValues("ハッシュの設定");
					if (int.Parse(value1[0].ToString()) == 1)
					{
						RadioButton36.Checked = true;
					}
					else
					{
						RadioButton35.Checked = true;
					}
					value1 = appSettings.GetValues("加える文字列");
					TextBox10.Text = (value1[0].ToString());

					value1 = appSettings.GetValues("連番で上げる数値");
					TextBox16.Text = (value1[0].ToString());


					value1 = appSettings.GetValues("連番で0を付ける場合の桁数");
					TextBox14.Text = (value1[0].ToString());

					value1 = appSettings.GetValues("連番の初期数値");
					TextBox15.Text = (value1[0].ToString());

					value1 = appSettings.GetValues("連番で先頭に0を付ける");
					CheckBox7.Checked = bool_data1.to_bool(value1[0].ToString());

					value1 = appSettings.GetValues("連番で下げる");
					CheckBox9.Checked = bool_data1.to_bool(value1[0].ToString());




					#endregion

				}
				catch (Exception ex)
				{
					mes1_kansu("configの読み込みエラー：" + ex.Message, 2);

				}

			}
			else
			{
				TextBox2.Clear();
				TextBox2.AppendText("多機能リネーム君.exe.configがありません。");

			}

		}

		/// <summary>
		/// Writes all controls into the exe configuration; a missing key makes Settings[key] null
		/// and throws before config.Save, so nothing is written for that call.
		/// </summary>
		private void save_config_file()
		{
			if (File.Exists("./多機能リネーム君.exe.config"))
			{
				try
				{




					#region 設定ファイルの書き込み

					Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
					AppSettingsSection appSettings = config.AppSettings;




					bool_to_text bool_data1 = new bool_to_text();
					int int_data = 0;

					appSettings.Settings["サブフォルダ"].Value = bool_data1.to_st(this.CheckBox1.Checked);
					appSettings.Settings["保留機能"].Value = bool_data1.to_st(this.CheckBox2.Checked);
					appSettings.Settings["log出力"].Value = bool_data1.to_st(this.CheckBox4.Checked);
					appSettings.Settings["Listbox"].Value = bool_data1.to_st(this.CheckBox3.Checked);

					appSettings.Settings["wait数値"].Value = this.TextBox4.Text;
					appSettings.Settings["加える文字列"].Value = this.TextBox10.Text;

					appSettings.Settings["連番で0を付ける場合の桁数"].Value = this.TextBox14.Text;
					appSettings.Settings["連番で上げる数値"].Value = this.TextBox16.Text;
					appSettings.Settings["連番の初期数値"].Value = this.TextBox15.Text;
					appSettings.Settings["連番で下げる"].Value = bool_data1.to_st(this.CheckBox9.Checked);
					appSettings.Settings["連番で先頭に0を付ける"].Value = bool_data1.to_st(this.CheckBox7.Checked);

					appSettings.Settings["除外フォルダ機能"].Value = bool_data1.to_st(this.CheckBox5.Checked);
					appSettings.Settings["日付の形式"].Value = this.TextBox11.Text;
					appSettings.Settings["拡張子"].Value = this.TextBox12.Text;
					appSettings.Settings["文字数削除の指定文字数"].Value = this.TextBox13.Text;

					// Hash choice is stored as 1 for CRC and 0 for MD5, matching the test in
					// read_config_file.
					int_data = 0;
					if (RadioButton36.Checked == true)
					{
						int_data = 1;
					}
					appSettings.Settings["ハッシュの設定"].Value = int_data.ToString();





					// Modified mode writes only changed entries; read_config_file reads the file
					// again, so it sees the saved values.
					config.Save(ConfigurationSaveMode.Modified);
					ConfigurationManager.RefreshSection("appSettings");

					#endregion


				}
				catch (Exception ex)
				{

					mes1_kansu("configの書き込みエラー：" + ex.Message, 2);

				}
			}
			else
			{
				TextBox2.Clear();
				TextBox2.AppendText("多機能リネーム君.exe.configがありません。");


			}

		}

		private void MainForm_FormClosing(object sender, EventArgs e)
		{
			save_config_file();
		}

		/// <summary>
		/// Bound in the constructor, so settings are saved on every close, including
		/// Application.Exit from Button3.
		/// </summary>
		private void formClosing(object sender, FormClosingEventArgs e)
		{
			save_config_file();
		}
		/// <summary>
		/// Loads ng_dir.txt and 拡張子.txt from the current directory, then the configuration; the
		/// configuration is read last, so its values win over anything set earlier.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{

			// NGディレクトの読み込み

			try
			{
				string[] retu1 = null;

				if (File.Exists("./ng_dir.txt"))
				{
					System.Text.Encoding code = System.Text.Encoding.GetEncoding("shift_jis");
					ng_dir = System.IO.File.ReadAllLines("ng_dir.txt", code);


				}

				retu1 = null;
				if (File.Exists("拡張子.txt"))
				{
					try
					{
					  
						
						retu1 = hokanb_st("拡張子.txt", retu1);
						AutoCompleteStringCollection source1= new AutoCompleteStringCollection();
						foreach(string s in retu1)
						{
							source1.Add(s);

						}
						// Binding selects the first line, and ComboBox1_SelectedIndexChanged
						// copies it into TextBox12; read_config_file runs later and replaces it
						// with the saved 拡張子 value.
						ComboBox1.DataSource = retu1;
					

					}
					catch (Exception ex)
					{

						mes1_kansu(ex.Message, 2);
					}


				}
				else
				{
					TextBox2.Clear();
					TextBox2.AppendText("拡張子.txtがありません。");


				}



			}
			catch (Exception ex)
			{

				// Reports failures outside the extension block, such as an unreadable ng_dir.txt;
				// the configuration is still read afterwards.
				mes1_kansu(ex.Message, 2);
			}



			if (File.Exists("./多機能リネーム君.exe.config"))
			{
				read_config_file();
			}
			else
			{
				TextBox2.Clear();
				TextBox2.AppendText("多機能リネーム君.exe.configがありません。");

			}

		}

		private void Button4_Click_1(object sender, System.EventArgs e)
		{
			this.TextBox2.Clear();
			ListBox1.Items.Clear();
			ListBox2.Items.Clear();
		}

		/// <summary>
		/// Sets the stop flag for a running worker before exiting the application.
		/// </summary>
		private void Button3_Click_1(object sender, System.EventArgs e)
		{
			 _stop_flag="stop";
			Application.Exit();
		}

		/// <summary>
		/// Also resets end_flag, so a new run can be started at once without waiting for the
		/// running thread to return.
		/// </summary>
		private void Button2_Click_1(object sender, System.EventArgs e)
		{
			stop_flag="stop";
			end_flag = "end";
		}

		/// <summary>
		/// Undo from the main tab; CheckBox6 chooses between the file and folder undo workers, and
		/// exactly one branch assigns th1 before it starts.
		/// </summary>
		private void Button9_Click_1(object sender, System.EventArgs e)
		{
			if (this.end_flag == "end")
			{

				if (CheckBox6.Checked == false)
				{
					th1 = new System.Threading.Thread(new System.Threading.ThreadStart(start_thread3));
				}

				if (CheckBox6.Checked == true)
				{
					th1 = new System.Threading.Thread(new System.Threading.ThreadStart(start_thread6));
					
				 
}
th1.Start();





			}
			else
			{
				TextBox2.Clear();
				TextBox2.AppendText("スレッドが既に開始してるので戻せません。終了してから戻しだください。");
			}
		}

		/// <summary>
		/// Runs the held renames from the main tab, the same choice Button6 makes on the hold tab.
		/// </summary>
		private void Button8_Click_1(object sender, System.EventArgs e)
		{
			if (this.end_flag == "end")
			{

				if (CheckBox6.Checked == false)
				{
					
					th1 = new Thread(start_thread2);
				}

				if (CheckBox6.Checked == true)
				{
					
					th1 = new Thread(start_thread5);
				 
				}
th1.Start();


			}
			else
			{
				TextBox2.Clear();
				TextBox2.AppendText("スレッドが既に開始してるので戻せません。終了してから戻しだください。");
			}
		}


		private void Button5_Click(object sender, System.EventArgs e)
		{
			ListBox1.Items.Clear();
			ListBox2.Items.Clear();
		}

		/// <summary>
		/// Hold-tab run button; it behaves the same as Button8.
		/// </summary>
		private void Button6_Click(object sender, System.EventArgs e)
		{
			if (this.end_flag == "end")
			{

				if (CheckBox6.Checked == false)
				{
				   
					th1 = new Thread(start_thread2);
					   
				}

				if (CheckBox6.Checked == true)
				{
					th1 = new Thread(start_thread5);
					
				}

				th1.Start();


			}
			else
			{
				TextBox2.Clear();
				TextBox2.AppendText("スレッドが既に開始してるので戻せません。終了してから戻しだください。");
			}
		}

		/// <summary>
		/// Hold-tab undo button; it behaves the same as Button9.
		/// </summary>
		private void Button7_Click(object sender, System.EventArgs e)
		{
			if (this.end_flag == "end")
			{

				if (CheckBox6.Checked == false)
				{
					th1 = new System.Threading.Thread(new System.Threading.ThreadStart(start_thread3));
				}

				if (CheckBox6.Checked == true)
				{
				th1 = new System.Threading.Thread(new System.Threading.ThreadStart(start_thread6));
					
				 
				}

th1.Start();


			}
			else
			{
				TextBox2.Clear();
				TextBox2.AppendText("スレッドが既に開始してるので戻せません。終了してから戻しだください。");
			}
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show(this, "多機能リネーム君 Ver1.2.2");
		}

		private void Button16_Click(object sender, System.EventArgs e)
		{
			save_config_file();
		}

		private void Button17_Click(object sender, System.EventArgs e)
		{
			read_config_file();
		}

		/// <summary>
		/// Mirrors the slider (1..20) into TextBox6; typing in TextBox6 does not move the slider.
		/// </summary>
		private void TrackBar1_Scroll_1(object sender, System.EventArgs e)
		{
			TextBox6.Text = TrackBar1.Value.ToString();
		}

		/// <summary>
		/// Opens the selected before-name with its associated program; directories fail File.Exists
		/// and are skipped, and a cleared selection makes SelectedItem null, so ToString throws and
		/// the message is appended.
		/// </summary>
		private void ListBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (File.Exists(ListBox1.SelectedItem.ToString()))
				{
					System.Diagnostics.Process.Start(ListBox1.SelectedItem.ToString());
				}

			}
			catch (Exception ex)
			{
				mes1_kansu(ex.Message, 2);
			}
		}

		/// <summary>
		/// Same behaviour as the ListBox1 handler, for the after-names.
		/// </summary>
		private void ListBox2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (File.Exists(ListBox2.SelectedItem.ToString()))
				{
					System.Diagnostics.Process.Start(ListBox2.SelectedItem.ToString());
				}

			}
			catch (Exception ex)
			{
				mes1_kansu(ex.Message, 2);
			}
		}

		/// <summary>
		/// Convert.ToString turns a null selection into an empty string, so TextBox12 is cleared
		/// instead of throwing.
		/// </summary>
		private void ComboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			TextBox12.Text= System.Convert.ToString(ComboBox1.SelectedItem); 
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
