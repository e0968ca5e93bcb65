namespace GApis
{
    partial class frmMain
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlControle = new System.Windows.Forms.Panel();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.btnSair = new System.Windows.Forms.Button();
            this.btnLimpar = new System.Windows.Forms.Button();
            this.tbcMain = new System.Windows.Forms.TabControl();
            this.tbpUsuario = new System.Windows.Forms.TabPage();
            this.grbLogin = new System.Windows.Forms.GroupBox();
            this.btnLogout = new System.Windows.Forms.Button();
            this.btnSenhaLimpar = new System.Windows.Forms.Button();
            this.btnSenhaValidar = new System.Windows.Forms.Button();
            this.txtSenha = new System.Windows.Forms.TextBox();
            this.lblSenha = new System.Windows.Forms.Label();
            this.txtLogin = new System.Windows.Forms.TextBox();
            this.lblLogin = new System.Windows.Forms.Label();
            this.grbUsuario = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSenhaHashCad2 = new System.Windows.Forms.TextBox();
            this.btnExcluirCad = new System.Windows.Forms.Button();
            this.btnUltimo = new System.Windows.Forms.Button();
            this.btnPosterior = new System.Windows.Forms.Button();
            this.btnAnterior = new System.Windows.Forms.Button();
            this.btnPrimeiro = new System.Windows.Forms.Button();
            this.btnGravarCad = new System.Windows.Forms.Button();
            this.btnNovoCad = new System.Windows.Forms.Button();
            this.lblQtdCad = new System.Windows.Forms.Label();
            this.txtQtdCad = new System.Windows.Forms.TextBox();
            this.lblSenhaHash = new System.Windows.Forms.Label();
            this.lblNome = new System.Windows.Forms.Label();
            this.lblLoginCad = new System.Windows.Forms.Label();
            this.tbtIdUsuarioCad = new System.Windows.Forms.Label();
            this.txtSenhaHashCad = new System.Windows.Forms.TextBox();
            this.txtNomeCad = new System.Windows.Forms.TextBox();
            this.txtLoginCad = new System.Windows.Forms.TextBox();
            this.txtIdUsuarioCad = new System.Windows.Forms.TextBox();
            this.grbDataBase = new System.Windows.Forms.GroupBox();
            this.btnStringConexaoGravar = new System.Windows.Forms.Button();
            this.btnStringConexaoTestar = new System.Windows.Forms.Button();
            this.txtStringConexao = new System.Windows.Forms.TextBox();
            this.lblStringConexao = new System.Windows.Forms.Label();
            this.tbpApis = new System.Windows.Forms.TabPage();
            this.grbApiCad = new System.Windows.Forms.GroupBox();
            this.grbParameter = new System.Windows.Forms.GroupBox();
            this.cbContentType = new System.Windows.Forms.ComboBox();
            this.txtIdApiParameter = new System.Windows.Forms.TextBox();
            this.btnApiParameterGravar = new System.Windows.Forms.Button();
            this.btnApiParameterExcluir = new System.Windows.Forms.Button();
            this.btnApiParameterNovo = new System.Windows.Forms.Button();
            this.btnApiParameterPosterior = new System.Windows.Forms.Button();
            this.btnApiParameterAnterior = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.txtConteudoParameter = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtNomeParameter = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btnInfo1 = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.cbIsConstroiCorpo = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtEndPointApiCad = new System.Windows.Forms.TextBox();
            this.btnGravaApiCad = new System.Windows.Forms.Button();
            this.btnNovaApiCad = new System.Windows.Forms.Button();
            this.txtCorpoApiCad = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtOrdemApiCad = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbIsAtivoApiCad = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbMetodoApiCad = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNomeApiCad = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtIdApiCad = new System.Windows.Forms.TextBox();
            this.grbHeader = new System.Windows.Forms.GroupBox();
            this.txtIdApiHeader = new System.Windows.Forms.TextBox();
            this.btnApiHeaderGravar = new System.Windows.Forms.Button();
            this.btnApiHeaderExcluir = new System.Windows.Forms.Button();
            this.btnApiHeaderNovo = new System.Windows.Forms.Button();
            this.btnApiHeaderPosterior = new System.Windows.Forms.Button();
            this.btnApiHeaderAnterior = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.txtConteudoHeader = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtNomeHeader = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.grbApis = new System.Windows.Forms.GroupBox();
            this.lblTotalApi = new System.Windows.Forms.Label();
            this.lblLabelTotalRegistro = new System.Windows.Forms.Label();
            this.dgvApi = new System.Windows.Forms.DataGridView();
            this.apiId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.metodo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isAtivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endPoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnApiNovo = new System.Windows.Forms.Button();
            this.btnApiUltimo = new System.Windows.Forms.Button();
            this.btnApiPosterior = new System.Windows.Forms.Button();
            this.btnApiAnterior = new System.Windows.Forms.Button();
            this.btnApiPrimeiro = new System.Windows.Forms.Button();
            this.btnApiFiltrar = new System.Windows.Forms.Button();
            this.lblMetodo = new System.Windows.Forms.Label();
            this.lbMetodo = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbApiIsAtivoTrue = new System.Windows.Forms.RadioButton();
            this.rbIsAtivoTodas = new System.Windows.Forms.RadioButton();
            this.rbApiIsAtivoFalse = new System.Windows.Forms.RadioButton();
            this.tbpAcao = new System.Windows.Forms.TabPage();
            this.grbLogApi = new System.Windows.Forms.GroupBox();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.grbAcao = new System.Windows.Forms.GroupBox();
            this.grbBuscaDemanda = new System.Windows.Forms.GroupBox();
            this.lblSegundos = new System.Windows.Forms.Label();
            this.txtTempoBuscaDemanda = new System.Windows.Forms.TextBox();
            this.grbEmExecucao = new System.Windows.Forms.GroupBox();
            this.rbEmExecucaoNao = new System.Windows.Forms.RadioButton();
            this.rbEmExecucaoSim = new System.Windows.Forms.RadioButton();
            this.tmrDemandaAutomatica = new System.Windows.Forms.Timer(this.components);
            this.pnlControle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.tbcMain.SuspendLayout();
            this.tbpUsuario.SuspendLayout();
            this.grbLogin.SuspendLayout();
            this.grbUsuario.SuspendLayout();
            this.grbDataBase.SuspendLayout();
            this.tbpApis.SuspendLayout();
            this.grbApiCad.SuspendLayout();
            this.grbParameter.SuspendLayout();
            this.grbHeader.SuspendLayout();
            this.grbApis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvApi)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tbpAcao.SuspendLayout();
            this.grbLogApi.SuspendLayout();
            this.grbAcao.SuspendLayout();
            this.grbBuscaDemanda.SuspendLayout();
            this.grbEmExecucao.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControle
            // 
            this.pnlControle.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pnlControle.Controls.Add(this.pbLogo);
            this.pnlControle.Controls.Add(this.btnSair);
            this.pnlControle.Controls.Add(this.btnLimpar);
            this.pnlControle.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlControle.Location = new System.Drawing.Point(965, 0);
            this.pnlControle.Name = "pnlControle";
            this.pnlControle.Size = new System.Drawing.Size(122, 587);
            this.pnlControle.TabIndex = 0;
            // 
            // pbLogo
            // 
            this.pbLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbLogo.Image = global::GApis.Properties.Resources.logo_dradabex;
            this.pbLogo.Location = new System.Drawing.Point(0, 0);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(122, 85);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLogo.TabIndex = 3;
            this.pbLogo.TabStop = false;
            // 
            // btnSair
            // 
            this.btnSair.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSair.Location = new System.Drawing.Point(0, 557);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(122, 30);
            this.btnSair.TabIndex = 0;
            this.btnSair.Text = "&Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // btnLimpar
            // 
            this.btnLimpar.Location = new System.Drawing.Point(-1, 524);
            this.btnLimpar.Name = "btnLimpar";
            this.btnLimpar.Size = new System.Drawing.Size(123, 30);
            this.btnLimpar.TabIndex = 1;
            this.btnLimpar.Text = "&Limpar";
            this.btnLimpar.UseVisualStyleBackColor = true;
            this.btnLimpar.Visible = false;
            this.btnLimpar.Click += new System.EventHandler(this.btnLimpar_Click);
            // 
            // tbcMain
            // 
            this.tbcMain.Controls.Add(this.tbpUsuario);
            this.tbcMain.Controls.Add(this.tbpApis);
            this.tbcMain.Controls.Add(this.tbpAcao);
            this.tbcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbcMain.Location = new System.Drawing.Point(0, 0);
            this.tbcMain.Name = "tbcMain";
            this.tbcMain.SelectedIndex = 0;
            this.tbcMain.Size = new System.Drawing.Size(965, 587);
            this.tbcMain.TabIndex = 1;
            this.tbcMain.SelectedIndexChanged += new System.EventHandler(this.tbcMain_SelectedIndexChanged);
            // 
            // tbpUsuario
            // 
            this.tbpUsuario.BackColor = System.Drawing.Color.NavajoWhite;
            this.tbpUsuario.Controls.Add(this.grbLogin);
            this.tbpUsuario.Controls.Add(this.grbUsuario);
            this.tbpUsuario.Controls.Add(this.grbDataBase);
            this.tbpUsuario.Location = new System.Drawing.Point(4, 25);
            this.tbpUsuario.Name = "tbpUsuario";
            this.tbpUsuario.Padding = new System.Windows.Forms.Padding(3);
            this.tbpUsuario.Size = new System.Drawing.Size(957, 524);
            this.tbpUsuario.TabIndex = 0;
            this.tbpUsuario.Text = "Usuários";
            // 
            // grbLogin
            // 
            this.grbLogin.BackColor = System.Drawing.Color.NavajoWhite;
            this.grbLogin.Controls.Add(this.btnLogout);
            this.grbLogin.Controls.Add(this.btnSenhaLimpar);
            this.grbLogin.Controls.Add(this.btnSenhaValidar);
            this.grbLogin.Controls.Add(this.txtSenha);
            this.grbLogin.Controls.Add(this.lblSenha);
            this.grbLogin.Controls.Add(this.txtLogin);
            this.grbLogin.Controls.Add(this.lblLogin);
            this.grbLogin.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbLogin.Location = new System.Drawing.Point(3, 3);
            this.grbLogin.Name = "grbLogin";
            this.grbLogin.Size = new System.Drawing.Size(951, 99);
            this.grbLogin.TabIndex = 6;
            this.grbLogin.TabStop = false;
            // 
            // btnLogout
            // 
            this.btnLogout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.btnLogout.Location = new System.Drawing.Point(337, 56);
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.Size = new System.Drawing.Size(292, 30);
            this.btnLogout.TabIndex = 3;
            this.btnLogout.Text = "Logout";
            this.btnLogout.UseVisualStyleBackColor = true;
            this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
            // 
            // btnSenhaLimpar
            // 
            this.btnSenhaLimpar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.btnSenhaLimpar.Location = new System.Drawing.Point(644, 56);
            this.btnSenhaLimpar.Name = "btnSenhaLimpar";
            this.btnSenhaLimpar.Size = new System.Drawing.Size(292, 30);
            this.btnSenhaLimpar.TabIndex = 4;
            this.btnSenhaLimpar.Text = "Limpar";
            this.btnSenhaLimpar.UseVisualStyleBackColor = true;
            this.btnSenhaLimpar.Click += new System.EventHandler(this.btnSenhaLimpar_Click);
            // 
            // btnSenhaValidar
            // 
            this.btnSenhaValidar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.btnSenhaValidar.Location = new System.Drawing.Point(18, 56);
            this.btnSenhaValidar.Name = "btnSenhaValidar";
            this.btnSenhaValidar.Size = new System.Drawing.Size(292, 30);
            this.btnSenhaValidar.TabIndex = 2;
            this.btnSenhaValidar.Text = "Login";
            this.btnSenhaValidar.UseVisualStyleBackColor = true;
            this.btnSenhaValidar.Click += new System.EventHandler(this.btnSenhaValidar_Click);
            // 
            // txtSenha
            // 
            this.txtSenha.Location = new System.Drawing.Point(645, 31);
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.Size = new System.Drawing.Size(290, 22);
            this.txtSenha.TabIndex = 1;
            this.txtSenha.UseSystemPasswordChar = true;
            // 
            // lblSenha
            // 
            this.lblSenha.AutoSize = true;
            this.lblSenha.Location = new System.Drawing.Point(642, 12);
            this.lblSenha.Name = "lblSenha";
            this.lblSenha.Size = new System.Drawing.Size(46, 16);
            this.lblSenha.TabIndex = 2;
            this.lblSenha.Text = "Senha";
            // 
            // txtLogin
            // 
            this.txtLogin.Location = new System.Drawing.Point(18, 31);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(608, 22);
            this.txtLogin.TabIndex = 0;
            // 
            // lblLogin
            // 
            this.lblLogin.AutoSize = true;
            this.lblLogin.Location = new System.Drawing.Point(15, 12);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new System.Drawing.Size(40, 16);
            this.lblLogin.TabIndex = 0;
            this.lblLogin.Text = "Login";
            // 
            // grbUsuario
            // 
            this.grbUsuario.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbUsuario.BackColor = System.Drawing.Color.PapayaWhip;
            this.grbUsuario.Controls.Add(this.label1);
            this.grbUsuario.Controls.Add(this.txtSenhaHashCad2);
            this.grbUsuario.Controls.Add(this.btnExcluirCad);
            this.grbUsuario.Controls.Add(this.btnUltimo);
            this.grbUsuario.Controls.Add(this.btnPosterior);
            this.grbUsuario.Controls.Add(this.btnAnterior);
            this.grbUsuario.Controls.Add(this.btnPrimeiro);
            this.grbUsuario.Controls.Add(this.btnGravarCad);
            this.grbUsuario.Controls.Add(this.btnNovoCad);
            this.grbUsuario.Controls.Add(this.lblQtdCad);
            this.grbUsuario.Controls.Add(this.txtQtdCad);
            this.grbUsuario.Controls.Add(this.lblSenhaHash);
            this.grbUsuario.Controls.Add(this.lblNome);
            this.grbUsuario.Controls.Add(this.lblLoginCad);
            this.grbUsuario.Controls.Add(this.tbtIdUsuarioCad);
            this.grbUsuario.Controls.Add(this.txtSenhaHashCad);
            this.grbUsuario.Controls.Add(this.txtNomeCad);
            this.grbUsuario.Controls.Add(this.txtLoginCad);
            this.grbUsuario.Controls.Add(this.txtIdUsuarioCad);
            this.grbUsuario.Location = new System.Drawing.Point(3, 109);
            this.grbUsuario.Name = "grbUsuario";
            this.grbUsuario.Size = new System.Drawing.Size(948, 266);
            this.grbUsuario.TabIndex = 5;
            this.grbUsuario.TabStop = false;
            this.grbUsuario.Text = "Cadastro Usuários";
            this.grbUsuario.Enter += new System.EventHandler(this.grbUsuario_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(383, 187);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 18;
            this.label1.Text = "Senha 2";
            // 
            // txtSenhaHashCad2
            // 
            this.txtSenhaHashCad2.Location = new System.Drawing.Point(383, 205);
            this.txtSenhaHashCad2.Name = "txtSenhaHashCad2";
            this.txtSenhaHashCad2.Size = new System.Drawing.Size(291, 22);
            this.txtSenhaHashCad2.TabIndex = 3;
            this.txtSenhaHashCad2.UseSystemPasswordChar = true;
            // 
            // btnExcluirCad
            // 
            this.btnExcluirCad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.btnExcluirCad.Location = new System.Drawing.Point(717, 115);
            this.btnExcluirCad.Name = "btnExcluirCad";
            this.btnExcluirCad.Size = new System.Drawing.Size(146, 30);
            this.btnExcluirCad.TabIndex = 5;
            this.btnExcluirCad.Text = "Excluir";
            this.btnExcluirCad.UseVisualStyleBackColor = true;
            this.btnExcluirCad.Click += new System.EventHandler(this.btnExcluirCad_Click);
            // 
            // btnUltimo
            // 
            this.btnUltimo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.btnUltimo.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUltimo.Location = new System.Drawing.Point(826, 202);
            this.btnUltimo.Name = "btnUltimo";
            this.btnUltimo.Size = new System.Drawing.Size(36, 28);
            this.btnUltimo.TabIndex = 10;
            this.btnUltimo.Text = ">|";
            this.btnUltimo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUltimo.UseVisualStyleBackColor = true;
            this.btnUltimo.Click += new System.EventHandler(this.btnUltimo_Click);
            // 
            // btnPosterior
            // 
            this.btnPosterior.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.btnPosterior.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPosterior.Location = new System.Drawing.Point(790, 202);
            this.btnPosterior.Name = "btnPosterior";
            this.btnPosterior.Size = new System.Drawing.Size(36, 28);
            this.btnPosterior.TabIndex = 9;
            this.btnPosterior.Text = ">";
            this.btnPosterior.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPosterior.UseVisualStyleBackColor = true;
            this.btnPosterior.Click += new System.EventHandler(this.btnPosterior_Click);
            // 
            // btnAnterior
            // 
            this.btnAnterior.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.btnAnterior.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAnterior.Location = new System.Drawing.Point(754, 202);
            this.btnAnterior.Name = "btnAnterior";
            this.btnAnterior.Size = new System.Drawing.Size(36, 28);
            this.btnAnterior.TabIndex = 8;
            this.btnAnterior.Text = "<";
            this.btnAnterior.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAnterior.UseVisualStyleBackColor = true;
            this.btnAnterior.Click += new System.EventHandler(this.btnAnterior_Click);
            // 
            // btnPrimeiro
            // 
            this.btnPrimeiro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.btnPrimeiro.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrimeiro.Location = new System.Drawing.Point(718, 202);
            this.btnPrimeiro.Name = "btnPrimeiro";
            this.btnPrimeiro.Size = new System.Drawing.Size(36, 28);
            this.btnPrimeiro.TabIndex = 7;
            this.btnPrimeiro.Text = "|<";
            this.btnPrimeiro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrimeiro.UseVisualStyleBackColor = true;
            this.btnPrimeiro.Click += new System.EventHandler(this.btnPrimeiro_Click);
            // 
            // btnGravarCad
            // 
            this.btnGravarCad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.btnGravarCad.Location = new System.Drawing.Point(717, 160);
            this.btnGravarCad.Name = "btnGravarCad";
            this.btnGravarCad.Size = new System.Drawing.Size(146, 30);
            this.btnGravarCad.TabIndex = 6;
            this.btnGravarCad.Text = "Gravar";
            this.btnGravarCad.UseVisualStyleBackColor = true;
            this.btnGravarCad.Click += new System.EventHandler(this.btnGravarCad_Click);
            // 
            // btnNovoCad
            // 
            this.btnNovoCad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.btnNovoCad.Location = new System.Drawing.Point(717, 70);
            this.btnNovoCad.Name = "btnNovoCad";
            this.btnNovoCad.Size = new System.Drawing.Size(146, 30);
            this.btnNovoCad.TabIndex = 4;
            this.btnNovoCad.Text = "Novo";
            this.btnNovoCad.UseVisualStyleBackColor = true;
            this.btnNovoCad.Click += new System.EventHandler(this.btnNovoCad_Click);
            // 
            // lblQtdCad
            // 
            this.lblQtdCad.AutoSize = true;
            this.lblQtdCad.Location = new System.Drawing.Point(567, 55);
            this.lblQtdCad.Name = "lblQtdCad";
            this.lblQtdCad.Size = new System.Drawing.Size(38, 16);
            this.lblQtdCad.TabIndex = 9;
            this.lblQtdCad.Text = "Total";
            // 
            // txtQtdCad
            // 
            this.txtQtdCad.Enabled = false;
            this.txtQtdCad.Location = new System.Drawing.Point(572, 74);
            this.txtQtdCad.Name = "txtQtdCad";
            this.txtQtdCad.Size = new System.Drawing.Size(100, 22);
            this.txtQtdCad.TabIndex = 8;
            // 
            // lblSenhaHash
            // 
            this.lblSenhaHash.AutoSize = true;
            this.lblSenhaHash.Location = new System.Drawing.Point(62, 187);
            this.lblSenhaHash.Name = "lblSenhaHash";
            this.lblSenhaHash.Size = new System.Drawing.Size(56, 16);
            this.lblSenhaHash.TabIndex = 7;
            this.lblSenhaHash.Text = "Senha 1";
            // 
            // lblNome
            // 
            this.lblNome.AutoSize = true;
            this.lblNome.Location = new System.Drawing.Point(62, 145);
            this.lblNome.Name = "lblNome";
            this.lblNome.Size = new System.Drawing.Size(44, 16);
            this.lblNome.TabIndex = 6;
            this.lblNome.Text = "Nome";
            // 
            // lblLoginCad
            // 
            this.lblLoginCad.AutoSize = true;
            this.lblLoginCad.Location = new System.Drawing.Point(62, 99);
            this.lblLoginCad.Name = "lblLoginCad";
            this.lblLoginCad.Size = new System.Drawing.Size(40, 16);
            this.lblLoginCad.TabIndex = 5;
            this.lblLoginCad.Text = "Login";
            // 
            // tbtIdUsuarioCad
            // 
            this.tbtIdUsuarioCad.AutoSize = true;
            this.tbtIdUsuarioCad.Location = new System.Drawing.Point(62, 55);
            this.tbtIdUsuarioCad.Name = "tbtIdUsuarioCad";
            this.tbtIdUsuarioCad.Size = new System.Drawing.Size(21, 16);
            this.tbtIdUsuarioCad.TabIndex = 4;
            this.tbtIdUsuarioCad.Text = "Id.";
            // 
            // txtSenhaHashCad
            // 
            this.txtSenhaHashCad.Location = new System.Drawing.Point(62, 205);
            this.txtSenhaHashCad.Name = "txtSenhaHashCad";
            this.txtSenhaHashCad.Size = new System.Drawing.Size(291, 22);
            this.txtSenhaHashCad.TabIndex = 2;
            this.txtSenhaHashCad.UseSystemPasswordChar = true;
            // 
            // txtNomeCad
            // 
            this.txtNomeCad.Location = new System.Drawing.Point(62, 164);
            this.txtNomeCad.Name = "txtNomeCad";
            this.txtNomeCad.Size = new System.Drawing.Size(610, 22);
            this.txtNomeCad.TabIndex = 1;
            this.txtNomeCad.TextChanged += new System.EventHandler(this.txtNomeCad_TextChanged);
            // 
            // txtLoginCad
            // 
            this.txtLoginCad.Location = new System.Drawing.Point(62, 119);
            this.txtLoginCad.Name = "txtLoginCad";
            this.txtLoginCad.Size = new System.Drawing.Size(610, 22);
            this.txtLoginCad.TabIndex = 0;
            // 
            // txtIdUsuarioCad
            // 
            this.txtIdUsuarioCad.Enabled = false;
            this.txtIdUsuarioCad.Location = new System.Drawing.Point(62, 74);
            this.txtIdUsuarioCad.Name = "txtIdUsuarioCad";
            this.txtIdUsuarioCad.Size = new System.Drawing.Size(100, 22);
            this.txtIdUsuarioCad.TabIndex = 3;
            // 
            // grbDataBase
            // 
            this.grbDataBase.BackColor = System.Drawing.Color.NavajoWhite;
            this.grbDataBase.Controls.Add(this.btnStringConexaoGravar);
            this.grbDataBase.Controls.Add(this.btnStringConexaoTestar);
            this.grbDataBase.Controls.Add(this.txtStringConexao);
            this.grbDataBase.Controls.Add(this.lblStringConexao);
            this.grbDataBase.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grbDataBase.Location = new System.Drawing.Point(3, 377);
            this.grbDataBase.Name = "grbDataBase";
            this.grbDataBase.Size = new System.Drawing.Size(951, 144);
            this.grbDataBase.TabIndex = 4;
            this.grbDataBase.TabStop = false;
            this.grbDataBase.Text = "Data Base (MSSql)";
            // 
            // btnStringConexaoGravar
            // 
            this.btnStringConexaoGravar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.btnStringConexaoGravar.Location = new System.Drawing.Point(544, 88);
            this.btnStringConexaoGravar.Name = "btnStringConexaoGravar";
            this.btnStringConexaoGravar.Size = new System.Drawing.Size(403, 30);
            this.btnStringConexaoGravar.TabIndex = 2;
            this.btnStringConexaoGravar.Text = "Gravar String";
            this.btnStringConexaoGravar.UseVisualStyleBackColor = true;
            this.btnStringConexaoGravar.Click += new System.EventHandler(this.btnStringConexaoGravar_Click);
            // 
            // btnStringConexaoTestar
            // 
            this.btnStringConexaoTestar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.btnStringConexaoTestar.Location = new System.Drawing.Point(7, 88);
            this.btnStringConexaoTestar.Name = "btnStringConexaoTestar";
            this.btnStringConexaoTestar.Size = new System.Drawing.Size(403, 30);
            this.btnStringConexaoTestar.TabIndex = 1;
            this.btnStringConexaoTestar.Text = "Testar Conexão";
            this.btnStringConexaoTestar.UseVisualStyleBackColor = true;
            this.btnStringConexaoTestar.Click += new System.EventHandler(this.btnStringConexaoTestar_Click);
            // 
            // txtStringConexao
            // 
            this.txtStringConexao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtStringConexao.Location = new System.Drawing.Point(7, 56);
            this.txtStringConexao.Name = "txtStringConexao";
            this.txtStringConexao.Size = new System.Drawing.Size(940, 22);
            this.txtStringConexao.TabIndex = 0;
            // 
            // lblStringConexao
            // 
            this.lblStringConexao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblStringConexao.AutoSize = true;
            this.lblStringConexao.Location = new System.Drawing.Point(4, 37);
            this.lblStringConexao.Name = "lblStringConexao";
            this.lblStringConexao.Size = new System.Drawing.Size(285, 16);
            this.lblStringConexao.TabIndex = 4;
            this.lblStringConexao.Text = "String de conexão do banco de dados MSSQL";
            // 
            // tbpApis
            // 
            this.tbpApis.Controls.Add(this.grbApiCad);
            this.tbpApis.Controls.Add(this.grbApis);
            this.tbpApis.Location = new System.Drawing.Point(4, 25);
            this.tbpApis.Name = "tbpApis";
            this.tbpApis.Padding = new System.Windows.Forms.Padding(3);
            this.tbpApis.Size = new System.Drawing.Size(957, 558);
            this.tbpApis.TabIndex = 1;
            this.tbpApis.Text = "APIs";
            this.tbpApis.UseVisualStyleBackColor = true;
            // 
            // grbApiCad
            // 
            this.grbApiCad.BackColor = System.Drawing.Color.Silver;
            this.grbApiCad.Controls.Add(this.grbParameter);
            this.grbApiCad.Controls.Add(this.btnInfo1);
            this.grbApiCad.Controls.Add(this.label12);
            this.grbApiCad.Controls.Add(this.cbIsConstroiCorpo);
            this.grbApiCad.Controls.Add(this.label11);
            this.grbApiCad.Controls.Add(this.txtEndPointApiCad);
            this.grbApiCad.Controls.Add(this.btnGravaApiCad);
            this.grbApiCad.Controls.Add(this.btnNovaApiCad);
            this.grbApiCad.Controls.Add(this.txtCorpoApiCad);
            this.grbApiCad.Controls.Add(this.label7);
            this.grbApiCad.Controls.Add(this.label6);
            this.grbApiCad.Controls.Add(this.txtOrdemApiCad);
            this.grbApiCad.Controls.Add(this.label5);
            this.grbApiCad.Controls.Add(this.cbIsAtivoApiCad);
            this.grbApiCad.Controls.Add(this.label4);
            this.grbApiCad.Controls.Add(this.cbMetodoApiCad);
            this.grbApiCad.Controls.Add(this.label3);
            this.grbApiCad.Controls.Add(this.txtNomeApiCad);
            this.grbApiCad.Controls.Add(this.label2);
            this.grbApiCad.Controls.Add(this.txtIdApiCad);
            this.grbApiCad.Controls.Add(this.grbHeader);
            this.grbApiCad.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grbApiCad.Enabled = false;
            this.grbApiCad.Location = new System.Drawing.Point(3, 203);
            this.grbApiCad.Name = "grbApiCad";
            this.grbApiCad.Size = new System.Drawing.Size(951, 352);
            this.grbApiCad.TabIndex = 1;
            this.grbApiCad.TabStop = false;
            this.grbApiCad.Enter += new System.EventHandler(this.grbApiCad_Enter);
            // 
            // grbParameter
            // 
            this.grbParameter.BackColor = System.Drawing.Color.PeachPuff;
            this.grbParameter.Controls.Add(this.cbContentType);
            this.grbParameter.Controls.Add(this.txtIdApiParameter);
            this.grbParameter.Controls.Add(this.btnApiParameterGravar);
            this.grbParameter.Controls.Add(this.btnApiParameterExcluir);
            this.grbParameter.Controls.Add(this.btnApiParameterNovo);
            this.grbParameter.Controls.Add(this.btnApiParameterPosterior);
            this.grbParameter.Controls.Add(this.btnApiParameterAnterior);
            this.grbParameter.Controls.Add(this.label13);
            this.grbParameter.Controls.Add(this.txtConteudoParameter);
            this.grbParameter.Controls.Add(this.label14);
            this.grbParameter.Controls.Add(this.txtNomeParameter);
            this.grbParameter.Controls.Add(this.label15);
            this.grbParameter.Location = new System.Drawing.Point(476, 163);
            this.grbParameter.Name = "grbParameter";
            this.grbParameter.Size = new System.Drawing.Size(457, 188);
            this.grbParameter.TabIndex = 41;
            this.grbParameter.TabStop = false;
            this.grbParameter.Text = "Parameter(s) Api (0)";
            // 
            // cbContentType
            // 
            this.cbContentType.FormattingEnabled = true;
            this.cbContentType.Items.AddRange(new object[] {
            "application/json",
            "application/xml",
            "text/html",
            "text/plain",
            "multipart/form-data",
            "application/x-www-form-urlencoded",
            "application/octet-stream",
            "application/pdf",
            "image/jpeg",
            "image/png",
            "image/gif",
            "application/vnd.{seu_tipo}+json"});
            this.cbContentType.Location = new System.Drawing.Point(7, 39);
            this.cbContentType.Name = "cbContentType";
            this.cbContentType.Size = new System.Drawing.Size(440, 24);
            this.cbContentType.TabIndex = 17;
            this.cbContentType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbContentType_KeyPress);
            // 
            // txtIdApiParameter
            // 
            this.txtIdApiParameter.Enabled = false;
            this.txtIdApiParameter.Location = new System.Drawing.Point(402, 11);
            this.txtIdApiParameter.Name = "txtIdApiParameter";
            this.txtIdApiParameter.Size = new System.Drawing.Size(44, 22);
            this.txtIdApiParameter.TabIndex = 16;
            this.txtIdApiParameter.Visible = false;
            this.txtIdApiParameter.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // btnApiParameterGravar
            // 
            this.btnApiParameterGravar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnApiParameterGravar.Location = new System.Drawing.Point(173, 155);
            this.btnApiParameterGravar.Name = "btnApiParameterGravar";
            this.btnApiParameterGravar.Size = new System.Drawing.Size(112, 30);
            this.btnApiParameterGravar.TabIndex = 4;
            this.btnApiParameterGravar.Text = "Gravar";
            this.btnApiParameterGravar.UseVisualStyleBackColor = true;
            this.btnApiParameterGravar.Click += new System.EventHandler(this.btnApiParameterGravar_Click);
            // 
            // btnApiParameterExcluir
            // 
            this.btnApiParameterExcluir.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnApiParameterExcluir.Location = new System.Drawing.Point(296, 155);
            this.btnApiParameterExcluir.Name = "btnApiParameterExcluir";
            this.btnApiParameterExcluir.Size = new System.Drawing.Size(112, 30);
            this.btnApiParameterExcluir.TabIndex = 5;
            this.btnApiParameterExcluir.Text = "Excluir";
            this.btnApiParameterExcluir.UseVisualStyleBackColor = true;
            this.btnApiParameterExcluir.Click += new System.EventHandler(this.btnApiParameterExcluir_Click);
            // 
            // btnApiParameterNovo
            // 
            this.btnApiParameterNovo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnApiParameterNovo.Location = new System.Drawing.Point(48, 155);
            this.btnApiParameterNovo.Name = "btnApiParameterNovo";
            this.btnApiParameterNovo.Size = new System.Drawing.Size(112, 30);
            this.btnApiParameterNovo.TabIndex = 3;
            this.btnApiParameterNovo.Text = "Novo";
            this.btnApiParameterNovo.UseVisualStyleBackColor = true;
            this.btnApiParameterNovo.Click += new System.EventHandler(this.btnApiParameterNovo_Click);
            // 
            // btnApiParameterPosterior
            // 
            this.btnApiParameterPosterior.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnApiParameterPosterior.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApiParameterPosterior.Location = new System.Drawing.Point(423, 155);
            this.btnApiParameterPosterior.Name = "btnApiParameterPosterior";
            this.btnApiParameterPosterior.Size = new System.Drawing.Size(24, 30);
            this.btnApiParameterPosterior.TabIndex = 6;
            this.btnApiParameterPosterior.Text = ">";
            this.btnApiParameterPosterior.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnApiParameterPosterior.UseVisualStyleBackColor = true;
            this.btnApiParameterPosterior.Click += new System.EventHandler(this.btnApiParameterPosterior_Click);
            // 
            // btnApiParameterAnterior
            // 
            this.btnApiParameterAnterior.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnApiParameterAnterior.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApiParameterAnterior.Location = new System.Drawing.Point(7, 155);
            this.btnApiParameterAnterior.Name = "btnApiParameterAnterior";
            this.btnApiParameterAnterior.Size = new System.Drawing.Size(24, 30);
            this.btnApiParameterAnterior.TabIndex = 2;
            this.btnApiParameterAnterior.Text = "<";
            this.btnApiParameterAnterior.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnApiParameterAnterior.UseVisualStyleBackColor = true;
            this.btnApiParameterAnterior.Click += new System.EventHandler(this.button5_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 109);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 16);
            this.label13.TabIndex = 15;
            this.label13.Text = "Conteúdo";
            // 
            // txtConteudoParameter
            // 
            this.txtConteudoParameter.Location = new System.Drawing.Point(6, 125);
            this.txtConteudoParameter.Multiline = true;
            this.txtConteudoParameter.Name = "txtConteudoParameter";
            this.txtConteudoParameter.Size = new System.Drawing.Size(441, 24);
            this.txtConteudoParameter.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 67);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(44, 16);
            this.label14.TabIndex = 13;
            this.label14.Text = "Nome";
            // 
            // txtNomeParameter
            // 
            this.txtNomeParameter.Location = new System.Drawing.Point(6, 83);
            this.txtNomeParameter.Name = "txtNomeParameter";
            this.txtNomeParameter.Size = new System.Drawing.Size(441, 22);
            this.txtNomeParameter.TabIndex = 0;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(117, 51);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(0, 16);
            this.label15.TabIndex = 11;
            // 
            // btnInfo1
            // 
            this.btnInfo1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInfo1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInfo1.Location = new System.Drawing.Point(864, 25);
            this.btnInfo1.Name = "btnInfo1";
            this.btnInfo1.Size = new System.Drawing.Size(21, 26);
            this.btnInfo1.TabIndex = 4;
            this.btnInfo1.Text = "?";
            this.btnInfo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnInfo1.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(785, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 15);
            this.label12.TabIndex = 39;
            this.label12.Text = "Demanda local";
            // 
            // cbIsConstroiCorpo
            // 
            this.cbIsConstroiCorpo.FormattingEnabled = true;
            this.cbIsConstroiCorpo.Location = new System.Drawing.Point(788, 26);
            this.cbIsConstroiCorpo.Name = "cbIsConstroiCorpo";
            this.cbIsConstroiCorpo.Size = new System.Drawing.Size(75, 24);
            this.cbIsConstroiCorpo.TabIndex = 3;
            this.cbIsConstroiCorpo.Enter += new System.EventHandler(this.cbIsConstroiCorpo_Enter);
            this.cbIsConstroiCorpo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbIsConstroiCorpo_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(4, 54);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 15);
            this.label11.TabIndex = 37;
            this.label11.Text = "End Point";
            // 
            // txtEndPointApiCad
            // 
            this.txtEndPointApiCad.Location = new System.Drawing.Point(4, 71);
            this.txtEndPointApiCad.Name = "txtEndPointApiCad";
            this.txtEndPointApiCad.Size = new System.Drawing.Size(765, 22);
            this.txtEndPointApiCad.TabIndex = 6;
            // 
            // btnGravaApiCad
            // 
            this.btnGravaApiCad.Location = new System.Drawing.Point(791, 109);
            this.btnGravaApiCad.Name = "btnGravaApiCad";
            this.btnGravaApiCad.Size = new System.Drawing.Size(144, 26);
            this.btnGravaApiCad.TabIndex = 9;
            this.btnGravaApiCad.Text = "Gravar Api";
            this.btnGravaApiCad.UseVisualStyleBackColor = true;
            this.btnGravaApiCad.Click += new System.EventHandler(this.btnGravaApiCad_Click);
            // 
            // btnNovaApiCad
            // 
            this.btnNovaApiCad.Location = new System.Drawing.Point(791, 69);
            this.btnNovaApiCad.Name = "btnNovaApiCad";
            this.btnNovaApiCad.Size = new System.Drawing.Size(144, 26);
            this.btnNovaApiCad.TabIndex = 8;
            this.btnNovaApiCad.Text = "Nova Api";
            this.btnNovaApiCad.UseVisualStyleBackColor = true;
            this.btnNovaApiCad.Click += new System.EventHandler(this.btnNovaApiCad_Click);
            // 
            // txtCorpoApiCad
            // 
            this.txtCorpoApiCad.Location = new System.Drawing.Point(5, 109);
            this.txtCorpoApiCad.Multiline = true;
            this.txtCorpoApiCad.Name = "txtCorpoApiCad";
            this.txtCorpoApiCad.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtCorpoApiCad.Size = new System.Drawing.Size(764, 51);
            this.txtCorpoApiCad.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(2, 94);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 16);
            this.label7.TabIndex = 32;
            this.label7.Text = "Corpo";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(886, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 16);
            this.label6.TabIndex = 31;
            this.label6.Text = "Ordem";
            // 
            // txtOrdemApiCad
            // 
            this.txtOrdemApiCad.Location = new System.Drawing.Point(889, 27);
            this.txtOrdemApiCad.Name = "txtOrdemApiCad";
            this.txtOrdemApiCad.Size = new System.Drawing.Size(44, 22);
            this.txtOrdemApiCad.TabIndex = 5;
            this.txtOrdemApiCad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrdemApiCad_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(707, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 15);
            this.label5.TabIndex = 29;
            this.label5.Text = "Ativo";
            // 
            // cbIsAtivoApiCad
            // 
            this.cbIsAtivoApiCad.FormattingEnabled = true;
            this.cbIsAtivoApiCad.Location = new System.Drawing.Point(707, 26);
            this.cbIsAtivoApiCad.Name = "cbIsAtivoApiCad";
            this.cbIsAtivoApiCad.Size = new System.Drawing.Size(62, 24);
            this.cbIsAtivoApiCad.TabIndex = 2;
            this.cbIsAtivoApiCad.Enter += new System.EventHandler(this.cbIsAtivoApiCad_Enter);
            this.cbIsAtivoApiCad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbIsAtivoApiCad_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(581, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 15);
            this.label4.TabIndex = 27;
            this.label4.Text = "Método";
            // 
            // cbMetodoApiCad
            // 
            this.cbMetodoApiCad.FormattingEnabled = true;
            this.cbMetodoApiCad.Location = new System.Drawing.Point(581, 26);
            this.cbMetodoApiCad.Name = "cbMetodoApiCad";
            this.cbMetodoApiCad.Size = new System.Drawing.Size(110, 24);
            this.cbMetodoApiCad.TabIndex = 1;
            this.cbMetodoApiCad.Enter += new System.EventHandler(this.cbMetodoApiCad_Enter);
            this.cbMetodoApiCad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMetodoApiCad_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(49, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 15);
            this.label3.TabIndex = 25;
            this.label3.Text = "Nome Api";
            // 
            // txtNomeApiCad
            // 
            this.txtNomeApiCad.Location = new System.Drawing.Point(49, 27);
            this.txtNomeApiCad.Name = "txtNomeApiCad";
            this.txtNomeApiCad.Size = new System.Drawing.Size(523, 22);
            this.txtNomeApiCad.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 16);
            this.label2.TabIndex = 23;
            this.label2.Text = "Id.";
            // 
            // txtIdApiCad
            // 
            this.txtIdApiCad.Location = new System.Drawing.Point(3, 27);
            this.txtIdApiCad.Name = "txtIdApiCad";
            this.txtIdApiCad.Size = new System.Drawing.Size(40, 22);
            this.txtIdApiCad.TabIndex = 22;
            // 
            // grbHeader
            // 
            this.grbHeader.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.grbHeader.Controls.Add(this.txtIdApiHeader);
            this.grbHeader.Controls.Add(this.btnApiHeaderGravar);
            this.grbHeader.Controls.Add(this.btnApiHeaderExcluir);
            this.grbHeader.Controls.Add(this.btnApiHeaderNovo);
            this.grbHeader.Controls.Add(this.btnApiHeaderPosterior);
            this.grbHeader.Controls.Add(this.btnApiHeaderAnterior);
            this.grbHeader.Controls.Add(this.label10);
            this.grbHeader.Controls.Add(this.txtConteudoHeader);
            this.grbHeader.Controls.Add(this.label9);
            this.grbHeader.Controls.Add(this.txtNomeHeader);
            this.grbHeader.Controls.Add(this.label8);
            this.grbHeader.Location = new System.Drawing.Point(7, 164);
            this.grbHeader.Name = "grbHeader";
            this.grbHeader.Size = new System.Drawing.Size(457, 188);
            this.grbHeader.TabIndex = 10;
            this.grbHeader.TabStop = false;
            this.grbHeader.Text = "Header(s) Api (0)";
            // 
            // txtIdApiHeader
            // 
            this.txtIdApiHeader.Enabled = false;
            this.txtIdApiHeader.Location = new System.Drawing.Point(396, 11);
            this.txtIdApiHeader.Name = "txtIdApiHeader";
            this.txtIdApiHeader.Size = new System.Drawing.Size(44, 22);
            this.txtIdApiHeader.TabIndex = 16;
            this.txtIdApiHeader.Visible = false;
            // 
            // btnApiHeaderGravar
            // 
            this.btnApiHeaderGravar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnApiHeaderGravar.Location = new System.Drawing.Point(170, 155);
            this.btnApiHeaderGravar.Name = "btnApiHeaderGravar";
            this.btnApiHeaderGravar.Size = new System.Drawing.Size(112, 30);
            this.btnApiHeaderGravar.TabIndex = 4;
            this.btnApiHeaderGravar.Text = "Gravar";
            this.btnApiHeaderGravar.UseVisualStyleBackColor = true;
            this.btnApiHeaderGravar.Click += new System.EventHandler(this.btnApiHeaderGravar_Click);
            // 
            // btnApiHeaderExcluir
            // 
            this.btnApiHeaderExcluir.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnApiHeaderExcluir.Location = new System.Drawing.Point(296, 155);
            this.btnApiHeaderExcluir.Name = "btnApiHeaderExcluir";
            this.btnApiHeaderExcluir.Size = new System.Drawing.Size(112, 30);
            this.btnApiHeaderExcluir.TabIndex = 5;
            this.btnApiHeaderExcluir.Text = "Excluir";
            this.btnApiHeaderExcluir.UseVisualStyleBackColor = true;
            this.btnApiHeaderExcluir.Click += new System.EventHandler(this.btnApiHeaderExcluir_Click);
            // 
            // btnApiHeaderNovo
            // 
            this.btnApiHeaderNovo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnApiHeaderNovo.Location = new System.Drawing.Point(43, 155);
            this.btnApiHeaderNovo.Name = "btnApiHeaderNovo";
            this.btnApiHeaderNovo.Size = new System.Drawing.Size(112, 30);
            this.btnApiHeaderNovo.TabIndex = 3;
            this.btnApiHeaderNovo.Text = "Novo";
            this.btnApiHeaderNovo.UseVisualStyleBackColor = true;
            this.btnApiHeaderNovo.Click += new System.EventHandler(this.btnApiHeaderNovo_Click);
            // 
            // btnApiHeaderPosterior
            // 
            this.btnApiHeaderPosterior.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnApiHeaderPosterior.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApiHeaderPosterior.Location = new System.Drawing.Point(417, 155);
            this.btnApiHeaderPosterior.Name = "btnApiHeaderPosterior";
            this.btnApiHeaderPosterior.Size = new System.Drawing.Size(24, 30);
            this.btnApiHeaderPosterior.TabIndex = 6;
            this.btnApiHeaderPosterior.Text = ">";
            this.btnApiHeaderPosterior.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnApiHeaderPosterior.UseVisualStyleBackColor = true;
            this.btnApiHeaderPosterior.Click += new System.EventHandler(this.btnApiHeaderPosterior_Click);
            // 
            // btnApiHeaderAnterior
            // 
            this.btnApiHeaderAnterior.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnApiHeaderAnterior.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApiHeaderAnterior.Location = new System.Drawing.Point(9, 155);
            this.btnApiHeaderAnterior.Name = "btnApiHeaderAnterior";
            this.btnApiHeaderAnterior.Size = new System.Drawing.Size(24, 30);
            this.btnApiHeaderAnterior.TabIndex = 2;
            this.btnApiHeaderAnterior.Text = "<";
            this.btnApiHeaderAnterior.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnApiHeaderAnterior.UseVisualStyleBackColor = true;
            this.btnApiHeaderAnterior.Click += new System.EventHandler(this.btnApiHeaderAnterior_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 67);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 16);
            this.label10.TabIndex = 15;
            this.label10.Text = "Conteúdo";
            // 
            // txtConteudoHeader
            // 
            this.txtConteudoHeader.Location = new System.Drawing.Point(9, 86);
            this.txtConteudoHeader.Multiline = true;
            this.txtConteudoHeader.Name = "txtConteudoHeader";
            this.txtConteudoHeader.Size = new System.Drawing.Size(433, 63);
            this.txtConteudoHeader.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(44, 16);
            this.label9.TabIndex = 13;
            this.label9.Text = "Nome";
            // 
            // txtNomeHeader
            // 
            this.txtNomeHeader.Location = new System.Drawing.Point(6, 41);
            this.txtNomeHeader.Name = "txtNomeHeader";
            this.txtNomeHeader.Size = new System.Drawing.Size(433, 22);
            this.txtNomeHeader.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(117, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0, 16);
            this.label8.TabIndex = 11;
            // 
            // grbApis
            // 
            this.grbApis.BackColor = System.Drawing.Color.NavajoWhite;
            this.grbApis.Controls.Add(this.lblTotalApi);
            this.grbApis.Controls.Add(this.lblLabelTotalRegistro);
            this.grbApis.Controls.Add(this.dgvApi);
            this.grbApis.Controls.Add(this.btnApiNovo);
            this.grbApis.Controls.Add(this.btnApiUltimo);
            this.grbApis.Controls.Add(this.btnApiPosterior);
            this.grbApis.Controls.Add(this.btnApiAnterior);
            this.grbApis.Controls.Add(this.btnApiPrimeiro);
            this.grbApis.Controls.Add(this.btnApiFiltrar);
            this.grbApis.Controls.Add(this.lblMetodo);
            this.grbApis.Controls.Add(this.lbMetodo);
            this.grbApis.Controls.Add(this.groupBox1);
            this.grbApis.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbApis.Enabled = false;
            this.grbApis.Location = new System.Drawing.Point(3, 3);
            this.grbApis.Name = "grbApis";
            this.grbApis.Size = new System.Drawing.Size(951, 177);
            this.grbApis.TabIndex = 0;
            this.grbApis.TabStop = false;
            // 
            // lblTotalApi
            // 
            this.lblTotalApi.Location = new System.Drawing.Point(900, 8);
            this.lblTotalApi.Name = "lblTotalApi";
            this.lblTotalApi.Size = new System.Drawing.Size(41, 16);
            this.lblTotalApi.TabIndex = 18;
            this.lblTotalApi.Text = "000";
            this.lblTotalApi.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblLabelTotalRegistro
            // 
            this.lblLabelTotalRegistro.AutoSize = true;
            this.lblLabelTotalRegistro.Location = new System.Drawing.Point(792, 8);
            this.lblLabelTotalRegistro.Name = "lblLabelTotalRegistro";
            this.lblLabelTotalRegistro.Size = new System.Drawing.Size(115, 16);
            this.lblLabelTotalRegistro.TabIndex = 17;
            this.lblLabelTotalRegistro.Text = "Total de registros:";
            // 
            // dgvApi
            // 
            this.dgvApi.AllowUserToAddRows = false;
            this.dgvApi.AllowUserToDeleteRows = false;
            this.dgvApi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvApi.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvApi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvApi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.apiId,
            this.nome,
            this.metodo,
            this.isAtivo,
            this.endPoint});
            this.dgvApi.Location = new System.Drawing.Point(3, 61);
            this.dgvApi.MultiSelect = false;
            this.dgvApi.Name = "dgvApi";
            this.dgvApi.ReadOnly = true;
            this.dgvApi.Size = new System.Drawing.Size(945, 133);
            this.dgvApi.TabIndex = 6;
            this.dgvApi.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvApi_CellClick);
            this.dgvApi.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvApi_CellContentClick);
            this.dgvApi.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvApi_CellContentDoubleClick);
            this.dgvApi.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvApi_CellMouseEnter);
            this.dgvApi.SelectionChanged += new System.EventHandler(this.dgvApi_SelectionChanged);
            // 
            // apiId
            // 
            this.apiId.Frozen = true;
            this.apiId.HeaderText = "Id";
            this.apiId.Name = "apiId";
            this.apiId.ReadOnly = true;
            this.apiId.Width = 40;
            // 
            // nome
            // 
            dataGridViewCellStyle1.NullValue = " ";
            this.nome.DefaultCellStyle = dataGridViewCellStyle1;
            this.nome.HeaderText = "Api";
            this.nome.Name = "nome";
            this.nome.ReadOnly = true;
            this.nome.Width = 300;
            // 
            // metodo
            // 
            this.metodo.HeaderText = "Método";
            this.metodo.Name = "metodo";
            this.metodo.ReadOnly = true;
            this.metodo.Width = 70;
            // 
            // isAtivo
            // 
            this.isAtivo.FillWeight = 15F;
            this.isAtivo.HeaderText = "Atv.";
            this.isAtivo.MaxInputLength = 15;
            this.isAtivo.Name = "isAtivo";
            this.isAtivo.ReadOnly = true;
            this.isAtivo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.isAtivo.Width = 40;
            // 
            // endPoint
            // 
            this.endPoint.HeaderText = "EndPoint";
            this.endPoint.Name = "endPoint";
            this.endPoint.ReadOnly = true;
            this.endPoint.Width = 1000;
            // 
            // btnApiNovo
            // 
            this.btnApiNovo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApiNovo.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApiNovo.Location = new System.Drawing.Point(757, 29);
            this.btnApiNovo.Name = "btnApiNovo";
            this.btnApiNovo.Size = new System.Drawing.Size(60, 27);
            this.btnApiNovo.TabIndex = 3;
            this.btnApiNovo.Text = "+";
            this.btnApiNovo.UseVisualStyleBackColor = true;
            this.btnApiNovo.Click += new System.EventHandler(this.btnApiNovo_Click);
            // 
            // btnApiUltimo
            // 
            this.btnApiUltimo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApiUltimo.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApiUltimo.Location = new System.Drawing.Point(885, 29);
            this.btnApiUltimo.Name = "btnApiUltimo";
            this.btnApiUltimo.Size = new System.Drawing.Size(60, 27);
            this.btnApiUltimo.TabIndex = 5;
            this.btnApiUltimo.Text = ">|";
            this.btnApiUltimo.UseVisualStyleBackColor = true;
            this.btnApiUltimo.Click += new System.EventHandler(this.btnApiUltimo_Click);
            // 
            // btnApiPosterior
            // 
            this.btnApiPosterior.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApiPosterior.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApiPosterior.Location = new System.Drawing.Point(821, 29);
            this.btnApiPosterior.Name = "btnApiPosterior";
            this.btnApiPosterior.Size = new System.Drawing.Size(60, 27);
            this.btnApiPosterior.TabIndex = 4;
            this.btnApiPosterior.Text = ">";
            this.btnApiPosterior.UseVisualStyleBackColor = true;
            this.btnApiPosterior.Click += new System.EventHandler(this.btnApiPosterior_Click);
            // 
            // btnApiAnterior
            // 
            this.btnApiAnterior.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApiAnterior.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApiAnterior.Location = new System.Drawing.Point(693, 29);
            this.btnApiAnterior.Name = "btnApiAnterior";
            this.btnApiAnterior.Size = new System.Drawing.Size(60, 27);
            this.btnApiAnterior.TabIndex = 2;
            this.btnApiAnterior.Text = "<";
            this.btnApiAnterior.UseVisualStyleBackColor = true;
            this.btnApiAnterior.Click += new System.EventHandler(this.btnApiAnterior_Click);
            // 
            // btnApiPrimeiro
            // 
            this.btnApiPrimeiro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApiPrimeiro.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApiPrimeiro.Location = new System.Drawing.Point(631, 29);
            this.btnApiPrimeiro.Name = "btnApiPrimeiro";
            this.btnApiPrimeiro.Size = new System.Drawing.Size(60, 27);
            this.btnApiPrimeiro.TabIndex = 1;
            this.btnApiPrimeiro.Text = "|<";
            this.btnApiPrimeiro.UseVisualStyleBackColor = true;
            this.btnApiPrimeiro.Click += new System.EventHandler(this.btnApiPrimeiro_Click);
            // 
            // btnApiFiltrar
            // 
            this.btnApiFiltrar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApiFiltrar.Location = new System.Drawing.Point(503, 28);
            this.btnApiFiltrar.Name = "btnApiFiltrar";
            this.btnApiFiltrar.Size = new System.Drawing.Size(117, 27);
            this.btnApiFiltrar.TabIndex = 0;
            this.btnApiFiltrar.Text = "Filtrar";
            this.btnApiFiltrar.UseVisualStyleBackColor = true;
            this.btnApiFiltrar.Click += new System.EventHandler(this.btnApiFiltrar_Click);
            // 
            // lblMetodo
            // 
            this.lblMetodo.AutoSize = true;
            this.lblMetodo.Location = new System.Drawing.Point(6, 13);
            this.lblMetodo.Name = "lblMetodo";
            this.lblMetodo.Size = new System.Drawing.Size(53, 16);
            this.lblMetodo.TabIndex = 7;
            this.lblMetodo.Text = "Método";
            // 
            // lbMetodo
            // 
            this.lbMetodo.FormattingEnabled = true;
            this.lbMetodo.ItemHeight = 16;
            this.lbMetodo.Location = new System.Drawing.Point(5, 33);
            this.lbMetodo.Name = "lbMetodo";
            this.lbMetodo.Size = new System.Drawing.Size(127, 20);
            this.lbMetodo.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbApiIsAtivoTrue);
            this.groupBox1.Controls.Add(this.rbIsAtivoTodas);
            this.groupBox1.Controls.Add(this.rbApiIsAtivoFalse);
            this.groupBox1.Location = new System.Drawing.Point(203, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(241, 48);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Situação";
            // 
            // rbApiIsAtivoTrue
            // 
            this.rbApiIsAtivoTrue.AutoSize = true;
            this.rbApiIsAtivoTrue.Location = new System.Drawing.Point(14, 23);
            this.rbApiIsAtivoTrue.Name = "rbApiIsAtivoTrue";
            this.rbApiIsAtivoTrue.Size = new System.Drawing.Size(55, 20);
            this.rbApiIsAtivoTrue.TabIndex = 0;
            this.rbApiIsAtivoTrue.TabStop = true;
            this.rbApiIsAtivoTrue.Text = "Ativa";
            this.rbApiIsAtivoTrue.UseVisualStyleBackColor = true;
            // 
            // rbIsAtivoTodas
            // 
            this.rbIsAtivoTodas.AutoSize = true;
            this.rbIsAtivoTodas.Location = new System.Drawing.Point(172, 23);
            this.rbIsAtivoTodas.Name = "rbIsAtivoTodas";
            this.rbIsAtivoTodas.Size = new System.Drawing.Size(65, 20);
            this.rbIsAtivoTodas.TabIndex = 2;
            this.rbIsAtivoTodas.TabStop = true;
            this.rbIsAtivoTodas.Text = "Todas";
            this.rbIsAtivoTodas.UseVisualStyleBackColor = true;
            // 
            // rbApiIsAtivoFalse
            // 
            this.rbApiIsAtivoFalse.AutoSize = true;
            this.rbApiIsAtivoFalse.Location = new System.Drawing.Point(87, 23);
            this.rbApiIsAtivoFalse.Name = "rbApiIsAtivoFalse";
            this.rbApiIsAtivoFalse.Size = new System.Drawing.Size(64, 20);
            this.rbApiIsAtivoFalse.TabIndex = 1;
            this.rbApiIsAtivoFalse.TabStop = true;
            this.rbApiIsAtivoFalse.Text = "Inativa";
            this.rbApiIsAtivoFalse.UseVisualStyleBackColor = true;
            // 
            // tbpAcao
            // 
            this.tbpAcao.Controls.Add(this.grbLogApi);
            this.tbpAcao.Controls.Add(this.grbAcao);
            this.tbpAcao.Location = new System.Drawing.Point(4, 25);
            this.tbpAcao.Name = "tbpAcao";
            this.tbpAcao.Size = new System.Drawing.Size(957, 558);
            this.tbpAcao.TabIndex = 2;
            this.tbpAcao.Text = "Ação";
            this.tbpAcao.UseVisualStyleBackColor = true;
            // 
            // grbLogApi
            // 
            this.grbLogApi.BackColor = System.Drawing.Color.NavajoWhite;
            this.grbLogApi.Controls.Add(this.txtLog);
            this.grbLogApi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbLogApi.Location = new System.Drawing.Point(0, 72);
            this.grbLogApi.Name = "grbLogApi";
            this.grbLogApi.Size = new System.Drawing.Size(957, 486);
            this.grbLogApi.TabIndex = 1;
            this.grbLogApi.TabStop = false;
            this.grbLogApi.Text = "Execução Api(s)";
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Font = new System.Drawing.Font("Courier New", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLog.Location = new System.Drawing.Point(3, 18);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLog.Size = new System.Drawing.Size(951, 465);
            this.txtLog.TabIndex = 0;
            this.txtLog.WordWrap = false;
            // 
            // grbAcao
            // 
            this.grbAcao.BackColor = System.Drawing.Color.NavajoWhite;
            this.grbAcao.Controls.Add(this.grbBuscaDemanda);
            this.grbAcao.Controls.Add(this.grbEmExecucao);
            this.grbAcao.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbAcao.Enabled = false;
            this.grbAcao.Location = new System.Drawing.Point(0, 0);
            this.grbAcao.Name = "grbAcao";
            this.grbAcao.Size = new System.Drawing.Size(957, 72);
            this.grbAcao.TabIndex = 0;
            this.grbAcao.TabStop = false;
            // 
            // grbBuscaDemanda
            // 
            this.grbBuscaDemanda.Controls.Add(this.lblSegundos);
            this.grbBuscaDemanda.Controls.Add(this.txtTempoBuscaDemanda);
            this.grbBuscaDemanda.Location = new System.Drawing.Point(8, 17);
            this.grbBuscaDemanda.Name = "grbBuscaDemanda";
            this.grbBuscaDemanda.Size = new System.Drawing.Size(309, 47);
            this.grbBuscaDemanda.TabIndex = 1;
            this.grbBuscaDemanda.TabStop = false;
            this.grbBuscaDemanda.Text = "Temporizador de demanda";
            // 
            // lblSegundos
            // 
            this.lblSegundos.AutoSize = true;
            this.lblSegundos.Location = new System.Drawing.Point(282, 21);
            this.lblSegundos.Name = "lblSegundos";
            this.lblSegundos.Size = new System.Drawing.Size(25, 16);
            this.lblSegundos.TabIndex = 1;
            this.lblSegundos.Text = "ms";
            // 
            // txtTempoBuscaDemanda
            // 
            this.txtTempoBuscaDemanda.Location = new System.Drawing.Point(179, 18);
            this.txtTempoBuscaDemanda.Name = "txtTempoBuscaDemanda";
            this.txtTempoBuscaDemanda.Size = new System.Drawing.Size(100, 22);
            this.txtTempoBuscaDemanda.TabIndex = 0;
            this.txtTempoBuscaDemanda.Text = "5000";
            this.txtTempoBuscaDemanda.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTempoBuscaDemanda.TextChanged += new System.EventHandler(this.txtTempoBuscaDemanda_TextChanged);
            this.txtTempoBuscaDemanda.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTempoBuscaDemanda_KeyPress);
            // 
            // grbEmExecucao
            // 
            this.grbEmExecucao.Controls.Add(this.rbEmExecucaoNao);
            this.grbEmExecucao.Controls.Add(this.rbEmExecucaoSim);
            this.grbEmExecucao.Location = new System.Drawing.Point(698, 17);
            this.grbEmExecucao.Name = "grbEmExecucao";
            this.grbEmExecucao.Size = new System.Drawing.Size(244, 47);
            this.grbEmExecucao.TabIndex = 0;
            this.grbEmExecucao.TabStop = false;
            this.grbEmExecucao.Text = "Em execução? ";
            // 
            // rbEmExecucaoNao
            // 
            this.rbEmExecucaoNao.AutoSize = true;
            this.rbEmExecucaoNao.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbEmExecucaoNao.Checked = true;
            this.rbEmExecucaoNao.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbEmExecucaoNao.Location = new System.Drawing.Point(163, 18);
            this.rbEmExecucaoNao.Name = "rbEmExecucaoNao";
            this.rbEmExecucaoNao.Size = new System.Drawing.Size(57, 21);
            this.rbEmExecucaoNao.TabIndex = 1;
            this.rbEmExecucaoNao.TabStop = true;
            this.rbEmExecucaoNao.Text = "Não";
            this.rbEmExecucaoNao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbEmExecucaoNao.UseVisualStyleBackColor = true;
            this.rbEmExecucaoNao.CheckedChanged += new System.EventHandler(this.rbEmExecucaoNao_CheckedChanged);
            this.rbEmExecucaoNao.Validated += new System.EventHandler(this.rbEmExecucaoNao_Validated);
            // 
            // rbEmExecucaoSim
            // 
            this.rbEmExecucaoSim.AutoSize = true;
            this.rbEmExecucaoSim.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbEmExecucaoSim.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbEmExecucaoSim.Location = new System.Drawing.Point(90, 18);
            this.rbEmExecucaoSim.Name = "rbEmExecucaoSim";
            this.rbEmExecucaoSim.Size = new System.Drawing.Size(54, 21);
            this.rbEmExecucaoSim.TabIndex = 0;
            this.rbEmExecucaoSim.Text = "Sim";
            this.rbEmExecucaoSim.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbEmExecucaoSim.UseVisualStyleBackColor = true;
            this.rbEmExecucaoSim.CheckedChanged += new System.EventHandler(this.rbEmExecucaoSim_CheckedChanged);
            // 
            // tmrDemandaAutomatica
            // 
            this.tmrDemandaAutomatica.Interval = 1000;
            this.tmrDemandaAutomatica.Tick += new System.EventHandler(this.tmrDemandaAutomatica_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(1087, 587);
            this.Controls.Add(this.tbcMain);
            this.Controls.Add(this.pnlControle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.Text = "GAPIs - Gestão de Apis";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.pnlControle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.tbcMain.ResumeLayout(false);
            this.tbpUsuario.ResumeLayout(false);
            this.grbLogin.ResumeLayout(false);
            this.grbLogin.PerformLayout();
            this.grbUsuario.ResumeLayout(false);
            this.grbUsuario.PerformLayout();
            this.grbDataBase.ResumeLayout(false);
            this.grbDataBase.PerformLayout();
            this.tbpApis.ResumeLayout(false);
            this.grbApiCad.ResumeLayout(false);
            this.grbApiCad.PerformLayout();
            this.grbParameter.ResumeLayout(false);
            this.grbParameter.PerformLayout();
            this.grbHeader.ResumeLayout(false);
            this.grbHeader.PerformLayout();
            this.grbApis.ResumeLayout(false);
            this.grbApis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvApi)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tbpAcao.ResumeLayout(false);
            this.grbLogApi.ResumeLayout(false);
            this.grbLogApi.PerformLayout();
            this.grbAcao.ResumeLayout(false);
            this.grbBuscaDemanda.ResumeLayout(false);
            this.grbBuscaDemanda.PerformLayout();
            this.grbEmExecucao.ResumeLayout(false);
            this.grbEmExecucao.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlControle;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Button btnLimpar;
        private System.Windows.Forms.TabControl tbcMain;
        private System.Windows.Forms.TabPage tbpUsuario;
        private System.Windows.Forms.TabPage tbpApis;
        private System.Windows.Forms.GroupBox grbDataBase;
        private System.Windows.Forms.Button btnStringConexaoGravar;
        private System.Windows.Forms.Button btnStringConexaoTestar;
        private System.Windows.Forms.TextBox txtStringConexao;
        private System.Windows.Forms.Label lblStringConexao;
        private System.Windows.Forms.GroupBox grbLogin;
        private System.Windows.Forms.GroupBox grbUsuario;
        private System.Windows.Forms.Button btnSenhaValidar;
        private System.Windows.Forms.TextBox txtSenha;
        private System.Windows.Forms.Label lblSenha;
        private System.Windows.Forms.TextBox txtLogin;
        private System.Windows.Forms.Label lblLogin;
        private System.Windows.Forms.Button btnSenhaLimpar;
        private System.Windows.Forms.TextBox txtLoginCad;
        private System.Windows.Forms.TextBox txtIdUsuarioCad;
        private System.Windows.Forms.TextBox txtNomeCad;
        private System.Windows.Forms.Label lblSenhaHash;
        private System.Windows.Forms.Label lblNome;
        private System.Windows.Forms.Label lblLoginCad;
        private System.Windows.Forms.Label tbtIdUsuarioCad;
        private System.Windows.Forms.TextBox txtSenhaHashCad;
        private System.Windows.Forms.Button btnGravarCad;
        private System.Windows.Forms.Button btnNovoCad;
        private System.Windows.Forms.Label lblQtdCad;
        private System.Windows.Forms.TextBox txtQtdCad;
        private System.Windows.Forms.Button btnPrimeiro;
        private System.Windows.Forms.Button btnUltimo;
        private System.Windows.Forms.Button btnPosterior;
        private System.Windows.Forms.Button btnAnterior;
        private System.Windows.Forms.Button btnExcluirCad;
        private System.Windows.Forms.Button btnLogout;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSenhaHashCad2;
        private System.Windows.Forms.GroupBox grbApis;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbApiIsAtivoTrue;
        private System.Windows.Forms.RadioButton rbIsAtivoTodas;
        private System.Windows.Forms.RadioButton rbApiIsAtivoFalse;
        private System.Windows.Forms.ListBox lbMetodo;
        private System.Windows.Forms.Button btnApiFiltrar;
        private System.Windows.Forms.Label lblMetodo;
        private System.Windows.Forms.Button btnApiUltimo;
        private System.Windows.Forms.Button btnApiPosterior;
        private System.Windows.Forms.Button btnApiAnterior;
        private System.Windows.Forms.Button btnApiPrimeiro;
        private System.Windows.Forms.Button btnApiNovo;
        private System.Windows.Forms.DataGridView dgvApi;
        private System.Windows.Forms.Label lblTotalApi;
        private System.Windows.Forms.Label lblLabelTotalRegistro;
        private System.Windows.Forms.DataGridViewTextBoxColumn apiId;
        private System.Windows.Forms.DataGridViewTextBoxColumn nome;
        private System.Windows.Forms.DataGridViewTextBoxColumn metodo;
        private System.Windows.Forms.DataGridViewTextBoxColumn isAtivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn endPoint;
        private System.Windows.Forms.GroupBox grbApiCad;
        private System.Windows.Forms.Button btnGravaApiCad;
        private System.Windows.Forms.Button btnNovaApiCad;
        private System.Windows.Forms.TextBox txtCorpoApiCad;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtOrdemApiCad;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbIsAtivoApiCad;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbMetodoApiCad;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtNomeApiCad;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtIdApiCad;
        private System.Windows.Forms.GroupBox grbHeader;
        private System.Windows.Forms.Button btnApiHeaderGravar;
        private System.Windows.Forms.Button btnApiHeaderExcluir;
        private System.Windows.Forms.Button btnApiHeaderNovo;
        private System.Windows.Forms.Button btnApiHeaderPosterior;
        private System.Windows.Forms.Button btnApiHeaderAnterior;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtConteudoHeader;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtNomeHeader;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtEndPointApiCad;
        private System.Windows.Forms.Button btnInfo1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbIsConstroiCorpo;
        private System.Windows.Forms.TextBox txtIdApiHeader;
        private System.Windows.Forms.TabPage tbpAcao;
        private System.Windows.Forms.GroupBox grbAcao;
        private System.Windows.Forms.GroupBox grbEmExecucao;
        private System.Windows.Forms.RadioButton rbEmExecucaoSim;
        private System.Windows.Forms.RadioButton rbEmExecucaoNao;
        private System.Windows.Forms.GroupBox grbBuscaDemanda;
        private System.Windows.Forms.Label lblSegundos;
        private System.Windows.Forms.TextBox txtTempoBuscaDemanda;
        private System.Windows.Forms.Timer tmrDemandaAutomatica;
        private System.Windows.Forms.GroupBox grbLogApi;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.GroupBox grbParameter;
        private System.Windows.Forms.TextBox txtIdApiParameter;
        private System.Windows.Forms.Button btnApiParameterGravar;
        private System.Windows.Forms.Button btnApiParameterExcluir;
        private System.Windows.Forms.Button btnApiParameterNovo;
        private System.Windows.Forms.Button btnApiParameterPosterior;
        private System.Windows.Forms.Button btnApiParameterAnterior;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtConteudoParameter;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtNomeParameter;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cbContentType;
    }
}
