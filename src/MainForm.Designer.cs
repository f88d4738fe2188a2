/*
 * The main window's controls and their layout.
 */
namespace GameAssist
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTop = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPlatform = new System.Windows.Forms.Label();
            this.cboPlatform = new System.Windows.Forms.ComboBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblAccount = new System.Windows.Forms.Label();
            this.txtAccount = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblServer = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.AutoSize = true;
            this.panelTop.Controls.Add(this.lblPlatform);
            this.panelTop.Controls.Add(this.cboPlatform);
            this.panelTop.Controls.Add(this.lblName);
            this.panelTop.Controls.Add(this.txtName);
            this.panelTop.Controls.Add(this.lblAccount);
            this.panelTop.Controls.Add(this.txtAccount);
            this.panelTop.Controls.Add(this.lblPassword);
            this.panelTop.Controls.Add(this.txtPassword);
            this.panelTop.Controls.Add(this.lblServer);
            this.panelTop.Controls.Add(this.txtServer);
            this.panelTop.Controls.Add(this.btnLogin);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            // 
            // lblPlatform
            // 
            this.lblPlatform.AutoSize = true;
            this.lblPlatform.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.lblPlatform.Name = "lblPlatform";
            this.lblPlatform.Text = "平台";
            // 
            // cboPlatform
            // 
            this.cboPlatform.DisplayMember = "Name";
            this.cboPlatform.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPlatform.Name = "cboPlatform";
            this.cboPlatform.Size = new System.Drawing.Size(100, 20);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.lblName.Name = "lblName";
            this.lblName.Text = "用户名";
            // 
            // txtName
            // 
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(100, 21);
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Text = "账号";
            // 
            // txtAccount
            // 
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(120, 21);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "密码";
            // 
            // txtPassword
            // 
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(120, 21);
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.lblServer.Name = "lblServer";
            this.lblServer.Text = "服务器";
            // 
            // txtServer
            // 
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(60, 21);
            // 
            // btnLogin
            // 
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 23);
            this.btnLogin.Text = "登录";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1366, 726);
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.panelTop);
            this.Name = "MainForm";
            this.Text = "游戏助手";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel panelTop;
        private System.Windows.Forms.Label lblPlatform;
        private System.Windows.Forms.ComboBox cboPlatform;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.TextBox txtAccount;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.Button btnLogin;
        public System.Windows.Forms.WebBrowser webBrowser;
    }
}
