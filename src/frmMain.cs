/*
 * Runs the single window of the API manager. It keeps the database connection string in the
 * executable's config file, logs users in, edits users and registered APIs with their headers and
 * parameters, and on a timer calls pending API demands and writes the results to a log box. Apart
 * from the connection test, database work goes through BLL classes that receive the text of
 * txtStringConexao, so that box is the shared source of the connection for every call. The
 * _isUsuarioLogado flag decides which group boxes open and whether the grids are filled. Startup
 * runs frmMain_Load, which tests the connection and then calls ctrlGrbUsuario; that call also
 * fills the combo lists that apiLoad, limparGrbApiCad and apiSave depend on.
 */
using GApis.Code.BLL;
using GApis.Code.DAL;
using GApis.Code.DTO;
using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;

namespace GApis
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Holds the connection made by testarConexaoBD. Each test replaces it with a new
        /// ConexaoDAL, so it only ever refers to the latest test's connection.
        /// </summary>
        private ConexaoDAL _minhaConexao;
        /// <summary>
        /// Set true only by a successful password check in btnSenhaValidar_Click. Set false by a
        /// failed check or by logout. It decides whether the API grid is filled, whether grbAcao
        /// opens and whether the execution radio buttons act on the timer.
        /// </summary>
        public bool _isUsuarioLogado = false;

        public frmMain()
        {
            InitializeComponent();
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Deseja encerrar o GApis?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Close();
            }
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // The user panel starts hidden. ctrlGrbUsuario decides later whether to show it, once
            // the connection is known to work.
            grbUsuario.Enabled = false;
            grbUsuario.Visible = false;

            string localCompleto = Application.ExecutablePath;
            string localArquivoConfig = localCompleto + ".config";

            // ConfigurationUserLevel.None opens the running executable's own configuration, the
            // same file that IncluirOuAlterarConnectionString writes to.
            Configuration conf = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            // A missing entry, or one that is blank after trimming, sends the user to the database
            // panel with login hidden, because nothing else can run without a connection.
            if (conf.ConnectionStrings.ConnectionStrings["GAPIsConnectionString"] == null ||
                conf.ConnectionStrings.ConnectionStrings["GAPIsConnectionString"].ToString().Trim().Length == 0)
            {
                txtStringConexao.Text = string.Empty;
                MessageBox.Show("Informe ou corrija a string de conexão do banco de dados.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                grbDataBase.Enabled = true;
                grbDataBase.Visible = true;
                grbLogin.Enabled = false;
                grbLogin.Visible = false;
                txtStringConexao.Focus();
            }
            else
            {
                txtStringConexao.Text = conf.ConnectionStrings.ConnectionStrings["GAPIsConnectionString"].ToString();
                grbLogin.Enabled = true;
                grbLogin.Visible = true;

                // ctrlGrbDataBase runs its own connection test and shows the database panel again
                // if that test fails. The test below then gates the user setup, so on startup the
                // connection is tested twice.
                ctrlGrbDataBase();

                if (testarConexaoBD())
                {
                    ctrlGrbUsuario();
                }
            }
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void btnStringConexaoGravar_Click(object sender, EventArgs e)
        {
            string stringConnection = txtStringConexao.Text;

            // Only the empty string is rejected. Whitespace is saved as typed, and no connection
            // test runs here, unlike the Testar button.
            if (stringConnection.Length < 1)
            {
                MessageBox.Show("String de conexão vazia.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtStringConexao.Focus();
                return;
            }

            IncluirOuAlterarConnectionString(stringConnection);
        }

        private void IncluirOuAlterarConnectionString(string _stringConnection)
        {
            string localCompleto = Application.ExecutablePath;
            string localArquivoConfig = localCompleto + ".config";

            Configuration conf = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            // The entry is added when absent and updated in place otherwise, so the file never
            // gets a second GAPIsConnectionString entry.
            if (conf.ConnectionStrings.ConnectionStrings["GAPIsConnectionString"] == null)
            {
                ConnectionStringSettings connBanco1 = new ConnectionStringSettings();

                connBanco1.Name = "GAPIsConnectionString";
                connBanco1.ConnectionString = _stringConnection;
                conf.ConnectionStrings.ConnectionStrings.Add(connBanco1);
            }
            else
            {
                conf.ConnectionStrings.ConnectionStrings["GAPIsConnectionString"].ConnectionString = _stringConnection;
            }

            // Save with Modified writes only the changed sections to the executable's config file.
            // RefreshSection makes later ConfigurationManager reads in this process see the new
            // value instead of the cached one.
            conf.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("connectionStrings");
        }

        private void btnSenhaLimpar_Click(object sender, EventArgs e)
        {
            txtLogin.Text = string.Empty;
            txtSenha.Text = string.Empty;
            txtLogin.Focus();
        }

        private void btnStringConexaoTestar_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the test, which can block while the connection attempt waits
            // for its timeout.
            Cursor.Current = Cursors.WaitCursor;

            // The string is written to the config file only after it connects, so a bad string
            // typed here does not replace a working one. ctrlGrbDataBase then repeats the test and
            // hides the database panel.
            if (testarConexaoBD())
            {
                IncluirOuAlterarConnectionString(txtStringConexao.Text);
                MessageBox.Show("Conexão válida", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ctrlGrbDataBase();
            }
            else
            {
                MessageBox.Show("Erro na conexão - Verifique string de conexão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtStringConexao.Focus();
            }

            Cursor.Current = Cursors.Default;
        }

        private void txtNomeCad_TextChanged(object sender, EventArgs e)
        {
        }

        private void grbUsuario_Enter(object sender, EventArgs e)
        {
        }

        private void btnNovoCad_Click(object sender, EventArgs e)
        {
            limparGrbUsuario();
        }

        // Grava o registro do usuário
        private void btnGravarCad_Click(object sender, EventArgs e)
        {
            // An empty id box means a new user, and idUsuario stays 0. A filled box means an edit
            // of that id. mantemSenha marks an edit where the stored hash must stay unchanged.
            // senha collects the trimmed password that will be hashed.
            int idUsuario = 0;
            string senha = string.Empty;
            bool mantemSenha = false;
            string login = txtLoginCad.Text.Trim();
            string nome = txtNomeCad.Text.Trim();
            string stringConnection = txtStringConexao.Text;

            if(txtIdUsuarioCad.Text != string.Empty)
            {
                // On an edit, leaving either password box blank keeps the stored password. If both
                // boxes are filled but differ, senha stays empty and mantemSenha stays false, so
                // the required-field check below stops with the fill-all message.
                if (txtSenhaHashCad.Text.Trim().Length <= 0 || txtSenhaHashCad2.Text.Trim().Length <= 0)
                {
                    /* Altera usuário. Não vai fortar alterar a senha*/
                    senha = string.Empty;
                    mantemSenha = true;
                }
                else
                {
                    /* Vai fortar alterar a senha, desde que o deseja. */
                    if (txtSenhaHashCad.Text.Equals(txtSenhaHashCad2.Text))
                    {
                        // Answering No leaves senha empty with mantemSenha false. The
                        // required-field check then rejects it, so nothing is saved.
                        if (MessageBox.Show("Confirma alteração se senha?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            senha = string.Empty;
                        }
                        else
                        {
                            senha = txtSenhaHashCad.Text.Trim();
                        }
                    }
                }

                /* Está alterado o usuário */
                idUsuario = short.Parse(txtIdUsuarioCad.Text);
                }
            else
            {
                /* Está incluindo uma novo usuário */
                if (!txtSenhaHashCad.Text.Equals(txtSenhaHashCad2.Text))
                {
                    // For a new user, both boxes must match exactly, compared before trimming. On
                    // a mismatch both are cleared and senha stays empty, so the required-field
                    // check below also shows its message and returns.
                    MessageBox.Show("Digite a mesma senha nos campos \"Senha 1\" e \"Senha 2\"", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    txtSenhaHashCad2.Text = string.Empty;
                    txtSenhaHashCad.Text = string.Empty;
                    txtSenhaHashCad.Focus();
                }
                else
                {
                    senha = txtSenhaHashCad.Text.Trim();
                }
            }

            // Login, name and password are all required, except the password on an edit with a
            // blank password pair, which keeps the stored hash.
            if (login.Trim() == string.Empty || nome.Trim() == string.Empty || (senha.Trim() == string.Empty && !mantemSenha))
            {
                MessageBox.Show("Por favor, preencha todos os dados", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Only the space character is looked for. Leading and trailing spaces were already
            // trimmed above.
            if (login.Contains(" "))
            {
                MessageBox.Show("Utilize somente uma palavra para o login.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            HashHelperDTO hashHelper = new HashHelperDTO();
            // The hash is computed before confirmation, from the trimmed password. An empty hash
            // leaves the stored one in place.
            string senhaHash = mantemSenha ? string.Empty : hashHelper.GerarHash(senha);

            if (MessageBox.Show("Confirma gravação do usuário?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Consistência do registro já existente
                UsuarioBLL usuarioBLL = new UsuarioBLL();

                // Dados de teste de consistência
                UsuarioDTO usuarioDTOTest = new UsuarioDTO(
                    0,
                    login,
                    string.Empty,
                    string.Empty
                    );

                // The lookup uses a DTO that holds only the login. Any returned row with a
                // different idUsuario blocks the save. Example: editing user 3 with a login owned
                // by user 5 returns row 5, and since 3 != 5 the save stops. A row for user 3
                // itself passes. For a new user idUsuario is 0, so any match blocks.
                DataTable DTUsuario = usuarioBLL.UsuarioSelectAll(stringConnection, usuarioDTOTest);

                if (DTUsuario != null && DTUsuario.Rows.Count > 0)
                {
                    foreach(DataRow dr in DTUsuario.Rows)
                    {
                        if (idUsuario.ToString() != dr["idUsuario"].ToString())
                        {
                            MessageBox.Show("Login já existente na base de dados.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                }

                // Dados que serão gravados

                UsuarioDTO usuarioDTO = new UsuarioDTO(
                   idUsuario,
                   login,
                   nome,
                   senhaHash
                    );

                UsuarioBLL usuarioBLLSave = new UsuarioBLL();

                // The last returned row's idUsuario goes into the id box. After an insert, the
                // next Gravar therefore takes the edit branch.
                DataTable HashHelper = usuarioBLLSave.UsuarioSave(
                    stringConnection,
                    usuarioDTO);

                // Pega o ID do usuário cadastrado caso que seja uma inclusão
                if (HashHelper != null && HashHelper.Rows.Count > 0)
                {
                    foreach (DataRow dr in HashHelper.Rows)
                    {
                        txtIdUsuarioCad.Text = dr["idUsuario"].ToString();
                    }
                }

                // Pega a quantidade de cadastros
                DataTable DTUsuarioQtde = usuarioBLL.UsuarioQtde(stringConnection);

                // txtQtdCad shows the usuarioQtde value of the last returned row.
                if (DTUsuarioQtde != null && DTUsuarioQtde.Rows.Count > 0)
                {
                    foreach (DataRow dr in DTUsuarioQtde.Rows)
                    {
                        txtQtdCad.Text = dr["usuarioQtde"].ToString();
                    }
                }
            }
        }

        private void btnPrimeiro_Click(object sender, EventArgs e)
        {
            // Each navigation button passes its own symbol to UsuarioNavega together with the
            // current id, or 1 when the box is empty. UsuarioSelectStep decides which record the
            // symbol selects. short.Parse limits the id to the Int16 range.
            string sinal = "|<";
            int idUsuario = 1;
            if (txtIdUsuarioCad.Text.ToString() != string.Empty)
            {
                idUsuario = short.Parse(txtIdUsuarioCad.Text.ToString());
            }
            UsuarioNavega(sinal, idUsuario);
        }

        private void btnAnterior_Click(object sender, EventArgs e)
        {
            string sinal = "<";
            int idUsuario = 1;
            if (txtIdUsuarioCad.Text.ToString() != string.Empty)
            {
                idUsuario = short.Parse(txtIdUsuarioCad.Text.ToString());
            }
            UsuarioNavega(sinal, idUsuario);
        }

        private void btnPosterior_Click(object sender, EventArgs e)
        {
            string sinal = ">";
            int idUsuario = 1;
            if (txtIdUsuarioCad.Text.ToString() != string.Empty)
            {
                idUsuario = short.Parse(txtIdUsuarioCad.Text.ToString());
            }
            UsuarioNavega(sinal, idUsuario);
        }

        private void btnUltimo_Click(object sender, EventArgs e)
        {
            string sinal = ">|";
            int idUsuario = 1;
            if (txtIdUsuarioCad.Text.ToString() != string.Empty)
            {
                idUsuario = short.Parse(txtIdUsuarioCad.Text.ToString());
            }
            UsuarioNavega(sinal, idUsuario);
        }

        private void btnExcluirCad_Click(object sender, EventArgs e)
        {
            string stringConnection = txtStringConexao.Text;
            // Requires a numeric id in the box, as left by navigation; short.Parse throws on empty
            // text. The id is read before the confirmation dialog.
            int idUsuario = short.Parse(txtIdUsuarioCad.Text.ToString());

            if (MessageBox.Show("Confirma exclusão do usuário?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                UsuarioDelete(stringConnection, idUsuario);
            }
        }

        private void btnLogout_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Confirma logout do usuário?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The order matters. The flag is cleared first, so ctrlGrbUsuario and ctrlGrbAcao
                // then lock the API and action panels and reopen the login fields. limparGrbApiCad
                // relies on the combos that ctrlGrbUsuario filled at login.
                _isUsuarioLogado = false;
                txtLogin.Text = string.Empty;
                txtSenha.Text = string.Empty;
                grbLogApi.Enabled = false;
                ctrlGrbDataBase();
                limparGrbUsuario();
                limparGrbApiCad();
                ctrlGrbUsuario();
                ctrlGrbAcao();
                txtLogin.Focus();
            }
        }

        private void btnSenhaValidar_Click(object sender, EventArgs e)
        {
            string login = string.Empty;
            string senha = string.Empty;
            string senhaHashBD = string.Empty;

            string stringConnection = txtStringConexao.Text.Trim();

            // Both boxes must be non-blank after trimming; otherwise the click does nothing.
            if (txtLogin.Text.Trim().Length > 0 && txtSenha.Text.Trim().Length > 0)
            {
                login = txtLogin.Text.Trim();
                senha = txtSenha.Text.Trim();

                HashHelperDTO hashHelper = new HashHelperDTO();
                // The search goes by login only. The stored hash is checked below against the typed
                // password itself, with the stored salt.

                // Dados de teste de consistência
                UsuarioDTO usuarioDTOTest = new UsuarioDTO(
                    0,
                    login,
                    null,
                    null
                    );

                UsuarioBLL usuarioBLL = new UsuarioBLL();

                // An unknown login returns no row. In that case no message is shown and the login
                // state is unchanged.
                DataTable DTUsuario = usuarioBLL.UsuarioSelectAll(stringConnection, usuarioDTOTest);

                if (DTUsuario != null && DTUsuario.Rows.Count > 0)
                {
                    // Each returned row is loaded into the user form and checked in turn, so the
                    // flag and panels follow the last row's result. On success, ctrlGrbUsuario
                    // switches to the APIs tab.
                    foreach (DataRow dr in DTUsuario.Rows)
                    {
                        txtIdUsuarioCad.Text = dr["idUsuario"].ToString();
                        txtLoginCad.Text = dr["login"].ToString();
                        txtNomeCad.Text = dr["Nome"].ToString();
                        senhaHashBD = dr["senhaHash"].ToString();
                        
                        // ValidarSenha takes the stored hash first and the typed password second.
                        // btnGravarCad_Click stores hashes made by GerarHash of the same class.
                        if (hashHelper.ValidarSenha(senhaHashBD, senha))
                        {
                            MessageBox.Show("Usuário logado com sucesso", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            _isUsuarioLogado = true;
                        }
                        else
                        {
                            MessageBox.Show("Login ou senha errada!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            _isUsuarioLogado = false;
                        }

                        ctrlGrbAcao();
                        ctrlGrbUsuario();
                    }
                }
            }
        }

        /* APIS */

        private void btnApiFiltrar_Click(object sender, EventArgs e)
        {
            // buildApiGrid reads the method list and the Situação radios as its filter.
            buildApiGrid();
        }

        private void btnApiPrimeiro_Click(object sender, EventArgs e)
        {
            // A row must be selected, because SelectedRows[0] is read as the current one and
            // deselected before row 0 is selected. Selecting raises SelectionChanged, which also
            // calls apiLoad, and apiLoad itself already loads headers and parameters.
            if(dgvApi.Rows.Count > 0)
            {
                int i = dgvApi.SelectedRows[0].Index;
                
                dgvApi.Rows[i].Selected = false;
                dgvApi.Rows[0].Selected = true;

                int r = dgvApi.SelectedCells[0].RowIndex;

                dgvApi.FirstDisplayedScrollingRowIndex = r;
                object idApi = dgvApi.Rows[r].Cells[0].Value;

                // Cells hold the id as text written by grbApiRefresh or buildApiGrid. UInt16.Parse
                // limits ids to 0..65535.
                if (idApi.ToString() != string.Empty)
                {
                    UInt16 vIdApi = UInt16.Parse(idApi.ToString());
                    apiLoad(vIdApi);
                    apiHeaderLoad(vIdApi);
                    apiParameterLoad(vIdApi);
                }
            }
        }

        private void btnApiAnterior_Click(object sender, EventArgs e)
        {
            if (dgvApi.SelectedRows.Count>0)
            {
                UInt16 vIdApi = 0;
                int i = dgvApi.SelectedRows[0].Index;
                // At the first row, i stays 0 and the same API is reloaded.
                if (i > 0)
                {
                    dgvApi.Rows[i].Selected = false;
                    i--;
                    dgvApi.Rows[i].Selected = true;
                    dgvApi.FirstDisplayedScrollingRowIndex = i; ;
                }
                object idApi = dgvApi.Rows[i].Cells[0].Value;
                if (idApi.ToString() != string.Empty)
                {
                    vIdApi = UInt16.Parse(idApi.ToString());
                    apiLoad(vIdApi);
                    apiHeaderLoad(vIdApi);
                    apiParameterLoad(vIdApi);
                }
            }
        }

        private void btnApiPosterior_Click(object sender, EventArgs e)
        {
            if (dgvApi.SelectedRows.Count > 0)
            {
                UInt16 vIdApi = 0;
                int i = dgvApi.SelectedRows[0].Index;
                // At the last row, i does not move and the same API is reloaded.
                if (i < (dgvApi.Rows.Count - 1) )
                {
                    dgvApi.Rows[i].Selected = false;
                    i++;
                    dgvApi.Rows[i].Selected = true;
                    dgvApi.FirstDisplayedScrollingRowIndex = i; ;
                }
                object idApi = dgvApi.Rows[i].Cells[0].Value;
                if (idApi.ToString() != string.Empty)
                {
                    vIdApi = UInt16.Parse(idApi.ToString());
                    apiLoad(vIdApi);
                    dgvApi.Refresh();
                    apiHeaderLoad(vIdApi);
                    apiParameterLoad(vIdApi);
                }
            }
        }

        private void dgvApi_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row give RowIndex -1 and are ignored. Otherwise the whole row
            // is selected, which raises SelectionChanged.
            if (dgvApi.Rows.Count <= 0) { return; }
            if (e.RowIndex < 0) { return; }
            dgvApi.Rows[e.RowIndex].Selected = true;
        }

        private void btnApiUltimo_Click(object sender, EventArgs e)
        {
            if (dgvApi.SelectedRows.Count > 0)
            {
                int i = dgvApi.SelectedRows[0].Index;
                dgvApi.Rows[i].Selected = false;
                // Any selected index is at most Count - 1, so every click jumps to the last row.
                // The deselection above runs first, so only that row stays selected.
                if (i <= dgvApi.Rows.Count - 1)
                {
                    i = dgvApi.Rows.Count - 1;
                    dgvApi.Rows[i].Selected = true;
                    dgvApi.FirstDisplayedScrollingRowIndex = i; ;
                }
                object idApi = dgvApi.Rows[i].Cells[0].Value;

                if (idApi.ToString() != string.Empty)
                {
                    UInt16 vIdApi = UInt16.Parse(idApi.ToString());
                    apiLoad(vIdApi);
                    apiHeaderLoad(vIdApi);
                    apiParameterLoad(vIdApi);
                }
            }
        }

        // Carrega a api selecionada na grid
        private void dgvApi_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvApi.SelectedRows.Count > 0)
            {
                // Runs on every selection change, including those raised by the navigation
                // buttons, buildApiGrid and grbApiRefresh, so the edit panel follows the grid.
                int selectRow = dgvApi.SelectedCells[0].RowIndex;
                string idApi = dgvApi.Rows[selectRow].Cells[0].Value.ToString();
                if (idApi != string.Empty)
                {
                    UInt16 vIdApi = UInt16.Parse(idApi.ToString());
                    apiLoad(vIdApi);
                }
            }
        }

        private void btnApiNovo_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Deseja incluir nova api?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // 'A' clears the edit panel and unlocks it for a new API. Nothing is written until
                // Gravar Api is clicked.
                apiPreparAddOrEdit('A');
            }

        }

        private void btnGravaApiCad_Click(object sender, EventArgs e)
        {
            UInt16 vIdApi = 0;
            string mensagem = "Confirma inclusão da api?";

            // An empty id box means an insert with id 0; a filled box means an update of that id.
            if(txtIdApiCad.Text.ToString() != string.Empty)
            {
                vIdApi = UInt16.Parse(txtIdApiCad.Text.ToString());
                mensagem = "Confirma alteração da api?";
            }

            // Index 0 of cbIsAtivoApiCad is the blank item added by ListBoxMetodoPopular, so Ativa
            // or Inativa must be chosen. The method combo is not checked here; apiSave leaves
            // IdMetodo unset when it finds no match.
            if(txtNomeApiCad.Text.ToString()==string.Empty || 
                cbIsAtivoApiCad.SelectedIndex<=0 || 
                txtEndPointApiCad.Text.ToString()==string.Empty)
            {
                MessageBox.Show("Preencha os campos em negrito", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if(MessageBox.Show(mensagem, "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                apiSave(vIdApi);
            }

        }

        // Aceita somente números
        private void txtOrdemApiCad_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace are let through so the box can still be edited.
            // Only typed keys pass through this handler.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        //  desativa  o keypress
        private void cbMetodoApiCad_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key as handled stops typing into the combo, so only list items can be
            // chosen. The Enter handler opens the list to make that easy.
            e.Handled = true;
        }

        // ativa o combobox
        private void cbMetodoApiCad_Enter(object sender, EventArgs e)
        {
            // Opening the list on focus lets the user pick with the mouse or the arrow keys, since
            // typed characters are discarded.
            cbMetodoApiCad.DroppedDown = true;
        }

        private void cbIsAtivoApiCad_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cbIsConstroiCorpo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cbIsAtivoApiCad_Enter(object sender, EventArgs e)
        {
            cbIsAtivoApiCad.DroppedDown = true;
        }

        private void cbIsConstroiCorpo_Enter(object sender, EventArgs e)
        {
            cbIsConstroiCorpo.DroppedDown = true;
        }

        private void dgvApi_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The question is asked before the row is selected. Either way the clicked row becomes
            // selected and loads through SelectionChanged, but only Yes unlocks it for editing.
            DialogResult result = MessageBox.Show("Deseja alterar a api?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if ( e.RowIndex > -1)
            {
                dgvApi.Rows[e.RowIndex].Selected = true;
            }

            if (result == DialogResult.Yes)
            {
                // 'E' keeps the values apiLoad filled in and unlocks the header and parameter
                // editors.
                apiPreparAddOrEdit('E');
            }
        }

        private void dgvApi_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void btnNovaApiCad_Click(object sender, EventArgs e)
        {
            // Starts a new API from inside the edit panel with no confirmation, unlike the '+'
            // button.
            apiPreparAddOrEdit('A');
        }

        private void btnApiHeaderNovo_Click(object sender, EventArgs e)
        {
            int novo = 1;

            // Se os campos tiverem preenchidos, confirma a alteração
            if (txtNomeHeader.Text.Trim() != string.Empty || txtConteudoHeader.Text.Trim() != string.Empty)
            {
                // Only an unsaved header, with an empty id box, asks before being discarded. A
                // loaded header is cleared without asking, since it is already stored.
                if (txtIdApiHeader.Text == string.Empty && MessageBox.Show("Abandona o header da api?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    novo = 0;
                }
            }
            // Alocar os campos para o novo registro
            if (novo > 0)
            {
                txtIdApiHeader.Text = string.Empty;
                txtNomeHeader.Text = string.Empty;
                txtConteudoHeader.Text = string.Empty;
            }
        }

        private void btnApiHeaderGravar_Click(object sender, EventArgs e)
        {
            if (txtIdApiCad.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Api inválida - Verifique", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // A new header needs both name and value. An existing one is saved with whatever the
            // fields hold, even blank.
            if (txtIdApiHeader.Text == string.Empty)
            {
                if (txtNomeHeader.Text == string.Empty || txtConteudoHeader.Text == string.Empty)
                {
                    return;
                }
            }

            if (MessageBox.Show("Grava header da api?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ApiHeaderSave();
            }
        }

        private void btnApiHeaderExcluir_Click(object sender, EventArgs e)
        {
            if (txtIdApiCad.Text.Trim() == string.Empty)
            {
                return;
            }

            if (MessageBox.Show("Exclui header da api?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The header id must be numeric. After the delete, ApiHeaderDelete moves to a
                // neighbouring header and grbApiRefresh rebuilds the grid with this API selected.
                int idApi = int.Parse(txtIdApiCad.Text.ToString());
                int idApiHeader = short.Parse(txtIdApiHeader.Text.ToString());
                ApiHeaderDelete(idApi, idApiHeader);
                grbApiRefresh(idApi);
            }
        }

        private void btnApiHeaderAnterior_Click(object sender, EventArgs e)
        {
            string sinal = "<";
            // Requires a loaded API id. An empty header box starts from header id 1.
            int idApi = int.Parse(txtIdApiCad.Text);
            int idApiHeader = 1;
            if (txtIdApiHeader.Text.ToString() != string.Empty)
            {
                idApiHeader = short.Parse(txtIdApiHeader.Text.ToString());
            }
            headerNavega(sinal, idApi, idApiHeader);
        }

        private void btnApiHeaderPosterior_Click(object sender, EventArgs e)
        {
            string sinal = ">";
            int idApi = int.Parse(txtIdApiCad.Text);
            int idApiHeader = 1;
            if (txtIdApiHeader.Text.ToString() != string.Empty)
            {
                idApiHeader = short.Parse(txtIdApiHeader.Text.ToString());
            }
            headerNavega(sinal, idApi, idApiHeader);
        }


        private void rbEmExecucaoNao_CheckedChanged(object sender, EventArgs e)
        {
            // Turning execution off stops the timer only for a logged-in user; otherwise this
            // change leaves the timer as it is.
            if (_isUsuarioLogado == true && tmrDemandaAutomatica.Enabled == true)
            {
                tmrDemandaAutomatica.Enabled = false;
            }
        }

        private void rbEmExecucaoSim_CheckedChanged(object sender, EventArgs e)
        {
            // Runs both when Sim is checked and when it is unchecked. The inner check on Checked
            // keeps the unchecking case from starting anything.
            if (_isUsuarioLogado == true && tmrDemandaAutomatica.Enabled == false)
            {
                if (rbEmExecucaoSim.Checked == true && tmrDemandaAutomatica.Enabled == false)
                {
                    // Timer.Interval is in milliseconds, matching the "ms" label, and must be above
                    // 0. An empty box or 0 does not start the timer, and the radios go back to "Não".
                    if (int.TryParse(txtTempoBuscaDemanda.Text, out int tempoBuscaDemanda) && tempoBuscaDemanda > 0 &&
                        MessageBox.Show("Inicia a demanda automática?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        tmrDemandaAutomatica.Interval = tempoBuscaDemanda;
                        tmrDemandaAutomatica.Enabled = true;
                    }
                    else
                    {
                        // TryParse sets its out value to 0 on failure, so empty or non-numeric
                        // text reaches this branch as 0 and shows the message. A valid value
                        // answered with No skips the message and only resets the radios. Example:
                        // "abc" gives 0 and the message; "5000" with No gives no message.
                        if (tempoBuscaDemanda < 1)
                        {
                            MessageBox.Show("Informe o tempo de busca da demanda, maior que 0 ms.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        // Checking Não raises its CheckedChanged, which finds the timer off and
                        // does nothing.
                        tmrDemandaAutomatica.Enabled = false;
                        rbEmExecucaoSim.Checked = false;
                        rbEmExecucaoNao.Checked = true;
                    }
                }
            }
        }

        private void txtTempoBuscaDemanda_TextChanged(object sender, EventArgs e)
        {
            int tempoBuscaDemanda;
            // A parsed value above 200000000 is replaced by 1000 after the message. Example:
            // 300000000 becomes 1000. Text too long for an int fails TryParse and stays in the
            // box, and rbEmExecucaoSim_CheckedChanged then reads it as 0.
            if (int.TryParse(txtTempoBuscaDemanda.Text, out tempoBuscaDemanda) && tempoBuscaDemanda > 200000000)
            {
                MessageBox.Show("O valor do temporizador de demanda não pode ser maior que 2.000.000.000?", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                txtTempoBuscaDemanda.Text = "1000";
            }
        }

        private void txtTempoBuscaDemanda_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void tmrDemandaAutomatica_Tick(object sender, EventArgs e)
        {
            // System.Windows.Forms.Timer raises Tick on the UI thread. The whole demand batch runs
            // there and the window does not respond until it ends, and the next tick is handled
            // only after this handler returns.
            ApiDemandaExecuta();
        }

        private void rbEmExecucaoNao_Validated(object sender, EventArgs e)
        {
        }

        #region 6.Métodos de suporte
        private bool testarConexaoBD()
        {
            bool retorno = false;

            // The connection is built from the text box, not the config file, so a typed string
            // can be tested before it is saved.
            string stringConnection = txtStringConexao.Text;

            try
            {
                // A new connection is opened on each test and disposed right after. A string that
                // is bad or does not reach the database gives false.
                _minhaConexao = new ConexaoDAL();
                _minhaConexao.conectaBD(stringConnection);

                // The result depends on the ClientConnectionId of the connection that conectaBD
                // leaves. Any exception in the block, including inside conectaBD, gives false.
                if (_minhaConexao.conexao.ClientConnectionId.ToString() != ("00000000-0000-0000-0000-000000000000"))
                {
                    retorno = true;
                }
                _minhaConexao.Dispose();
            }
            catch (Exception)
            {
                retorno = false;
            }

            return retorno;
        }

        private void ctrlGrbUsuario()
        {
            string stringConnection = txtStringConexao.Text.ToString();

            // Everything starts locked, and then the user count decides what opens.
            grbUsuario.Enabled = false;
            grbUsuario.Visible = false;
            grbApis.Enabled = false;

            int usuarioQtde = 0;

            UsuarioBLL usuarioBLL = new UsuarioBLL();

            DataTable DTUsuarioQtde = new DataTable();
            DTUsuarioQtde = usuarioBLL.UsuarioQtde(stringConnection);

            if (DTUsuarioQtde != null && DTUsuarioQtde.Rows.Count > 0)
            {
                foreach (DataRow dr in DTUsuarioQtde.Rows)
                {
                    // The count comes from the last returned row through short.Parse. With no row
                    // it stays 0.
                    usuarioQtde = short.Parse(dr["usuarioQtde"].ToString());
                }
            }

            // With no users, the registration panel opens even without a login, so the first user
            // can be created. Once any user exists, login is required.
            if (usuarioQtde < 1)
            {
                grbUsuario.Enabled = true;
                grbUsuario.Visible = true;
            }
            else
            {
                grbUsuario.Enabled = false;
                grbUsuario.Visible = false;
            }

            txtQtdCad.Text = usuarioQtde.ToString();

            // The method and flag lists must be filled before any apiLoad or limparGrbApiCad,
            // because both set SelectedIndex on these combos.
            ListBoxMetodoPopular();

            rbApiIsAtivoTrue.Checked = false;
            rbApiIsAtivoFalse.Checked = false;
            // The filter radios are reset to Todas on every call, including after login and
            // logout.
            rbIsAtivoTodas.Checked = true;

            // comenta se quer bloquear acesso as apis mesmo c/o cad de usuario liberado
            if (_isUsuarioLogado == true)
            {
                grbUsuario.Enabled = true;
                grbUsuario.Visible = true;
                grbApis.Enabled = true;
                txtLogin.Enabled = false;
                txtSenha.Enabled = false;
                btnSenhaValidar.Enabled = false;
                btnSenhaLimpar.Enabled = false;
                // Changing the selected tab raises tbcMain_SelectedIndexChanged, which hides
                // btnLimpar outside the Ação tab.
                tbcMain.SelectedTab = tbpApis;
            }
            else
            {
                // With no users and no login, the login fields keep their previous state and only
                // the registration panel is open.
                if (usuarioQtde > 0)
                {
                    grbUsuario.Enabled = false;
                    grbUsuario.Visible = false;
                    grbApis.Enabled = false;
                    txtLogin.Enabled = true;
                    txtSenha.Enabled = true;
                    btnSenhaValidar.Enabled = true;
                    btnSenhaLimpar.Enabled = true;
                    txtLogin.Focus();
                }
            }
        }

        private void ctrlGrbDataBase()
        {
            // Calls testarConexaoBD again instead of reusing an earlier result.
            grbDataBase.Enabled = false;
            grbDataBase.Visible = false;

            // The database panel is shown only when the test fails.
            if (!testarConexaoBD())
            {
                grbDataBase.Enabled = true;
                grbDataBase.Visible = true;
                txtStringConexao.Focus();
            }
            else
            {
                grbLogin.Enabled = true;
                grbLogin.Visible = true;

                grbDataBase.Enabled = false;
                grbDataBase.Visible = false;
            }
        }

        private void limparGrbUsuario()
        {
            txtIdUsuarioCad.Text = string.Empty;
            txtLoginCad.Text = string.Empty;
            txtNomeCad.Text = string.Empty;
            txtSenhaHashCad.Text = string.Empty;
            txtSenhaHashCad2.Text = string.Empty;

            // The delete button stays off until UsuarioNavega loads a stored user.
            btnExcluirCad.Enabled = false;

            txtLoginCad.Focus();
        }

        private void UsuarioNavega(string _sinal, int _idUsuario)
        {
            string stringConnection = txtStringConexao.Text;

            // Delete is disabled first and enabled only when the step query returns a row. An
            // empty result leaves the form as it was, with delete off.
            btnExcluirCad.Enabled = false;

            UsuarioBLL usuarioBLL = new UsuarioBLL();
            DataTable DTUsuario = usuarioBLL.UsuarioSelectStep(stringConnection, _sinal, _idUsuario);

            if (DTUsuario != null && DTUsuario.Rows.Count > 0)
            {
                foreach (DataRow dr in DTUsuario.Rows)
                {
                    txtIdUsuarioCad.Text = dr["idUsuario"].ToString();
                    txtLoginCad.Text = dr["login"].ToString();
                    txtNomeCad.Text = dr["Nome"].ToString();
                    // The password boxes are cleared on every move, so a plain Gravar afterwards
                    // keeps the stored password.
                    txtSenhaHashCad.Text = string.Empty;
                    txtSenhaHashCad2.Text = string.Empty;

                    btnExcluirCad.Enabled = true;
                }
            }
        }

        private void UsuarioDelete(string _stringConnection, int _idUsuario)
        {
            // Only the id is set in the DTO, and UsuarioDelete receives just that id.
            UsuarioDTO usuarioDTO = new UsuarioDTO(
                            _idUsuario, null, null, null);

            // Faz a gravação do usuário
            UsuarioBLL usuarioBLL = new UsuarioBLL();
            DataTable DTDelete = usuarioBLL.UsuarioDelete(
                _stringConnection,
                usuarioDTO.IdUsuario);

            // The message and the clearing happen only when the delete returns rows. An empty
            // table gives no message and keeps the form.
            if (DTDelete != null && DTDelete.Rows.Count > 0)
            {
                MessageBox.Show("Usuário excluido.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                limparGrbUsuario();
            }
        }

        private void ListBoxMetodoPopular()
        {
            string stringConnection = txtStringConexao.Text;
            MetodoDTO metodoDTO = new MetodoDTO();

            MetodoBLL metodoBLL = new MetodoBLL();
            DataTable DTMetodo = metodoBLL.metodoSelectAll(stringConnection, metodoDTO);

            // Both lists are cleared before filling, so repeated calls do not duplicate items. If
            // the method query returns nothing, both stay empty, without even the blank item.
            lbMetodo.Items.Clear();
            cbMetodoApiCad.Items.Clear();

            if (DTMetodo != null && DTMetodo.Rows.Count > 0)
            {
                lbMetodo.Items.Add(new MetodoDTO(0, "Todos"));
                cbMetodoApiCad.Items.Add("");

                foreach (DataRow dr in DTMetodo.Rows)
                {
                    lbMetodo.Items.Add(new MetodoDTO(UInt16.Parse(dr["idMetodo"].ToString()), dr["metodo"].ToString()));
                    cbMetodoApiCad.Items.Add(dr["metodo"].ToString());
                }
            }

            cbIsAtivoApiCad.Items.Clear();
            // Positions are fixed: 0 is blank, 1 is Ativa, 2 is Inativa. apiLoad and apiSave read
            // and write these indexes, not the text.
            cbIsAtivoApiCad.Items.Add("");
            cbIsAtivoApiCad.Items.Add("Ativa");
            cbIsAtivoApiCad.Items.Add("Inativa");

            cbIsConstroiCorpo.Items.Clear();
            // Same layout: 0 is blank, 1 is Sim, 2 is Não, mapped to IsConstroiCorpo by index.
            cbIsConstroiCorpo.Items.Add("");
            cbIsConstroiCorpo.Items.Add("Sim");
            cbIsConstroiCorpo.Items.Add("Não");

            lbMetodo.Update();
            cbMetodoApiCad.Update();

            // null means there is no API to reselect, so the grid ends on its first row.
            grbApiRefresh(null);
        }

        public void grbApiRefresh(int? _idApi)
        {
            int ApiQtde = 0;

            string stringConnection = txtStringConexao.Text;
            ApiDTO apiDTO = new ApiDTO();

            ApiBLL apiBLL = new ApiBLL();
            // The total label is updated even when logged out; only the grid depends on the login.
            DataTable DTApiQtde = apiBLL.ApiQtde(stringConnection);

            if (DTApiQtde != null && DTApiQtde.Rows.Count > 0)
            {
                foreach (DataRow dr in DTApiQtde.Rows)
                {
                    ApiQtde = int.Parse(dr["apiQtde"].ToString());
                }
            }

            lblTotalApi.Text = ApiQtde.ToString();

            DTApiQtde = null;

            // An ApiDTO with no fields set is passed. The grid is cleared before the login check,
            // so a logged-out user sees an empty grid.
            DataTable DTApi = apiBLL.apiSelectAll(stringConnection, apiDTO);
                
            dgvApi.Rows.Clear();

            if (_isUsuarioLogado == true)
            {
                if (DTApi != null && DTApi.Rows.Count > 0)
                {
                    foreach (DataRow dr in DTApi.Rows)
                    {
                        string isAtivo;

                        // isAtivo must print as a boolean. bool.Parse accepts "True" and "False",
                        // which is how a bool column value prints.
                        if (bool.Parse(dr["isAtivo"].ToString()) == true)
                        {
                            isAtivo = "Sim";
                        }
                        else
                        {
                            isAtivo = "Não";
                        }

                        dgvApi.Rows.Add(
                        dr["idApi"].ToString(),
                        dr["nome"].ToString(),
                        dr["metodo"].ToString(),
                        isAtivo,
                        dr["endpoint"].ToString()
                        );
                    }
                }

                // Posiciona o foco da grid na linha da api informada, ou na primeira linha
                if (dgvApi.Rows.Count > 0)
                {
                    int linha = 0;
                    // The last row whose id text equals _idApi wins. With no match, row 0 is
                    // selected; this includes a null _idApi, whose ToString is an empty string.
                    // Selecting raises SelectionChanged and loads that API.
                    foreach (DataGridViewRow row in dgvApi.Rows)
                    {
                        if (row.Cells[0].Value.ToString() == _idApi.ToString())
                        {
                            linha = row.Index;
                        }
                    }
                    dgvApi.Rows[linha].Selected = true;
                }

                dgvApi.Refresh();
            }
        }

        private void apiLoad(UInt16 _idApi)
        {
            string stringConnection = txtStringConexao.Text;

            // The panel is locked and cleared first, so the fields show only what this query
            // returns. limparGrbApiCad needs the combos filled by ListBoxMetodoPopular.
            grbApiCad.Enabled = false;
            limparGrbApiCad();

            {
                ApiDTO apiDTO = new ApiDTO();

                apiDTO.IdApi = _idApi;

                ApiBLL apiBLL = new ApiBLL();

                // The filter is the id. If several rows come back the last one wins; if none do,
                // the DTO keeps its defaults and only the id is shown.
                DataTable DTApi = apiBLL.apiSelectAll(stringConnection, apiDTO);

                if (DTApi != null && DTApi.Rows.Count > 0)
                {
                    foreach (DataRow dr in DTApi.Rows)
                    {

                        apiDTO.IdApi = _idApi;
                        apiDTO.Nome = dr["nome"].ToString();
                        apiDTO.EndPoint = dr["endPoint"].ToString();

                        // An API with no method gets IdMetodo 0 and an empty method name, which
                        // matches the blank item at index 0 below.
                        if (dr["idMetodo"].ToString() != string.Empty)
                        {
                            apiDTO.IdMetodo = UInt16.Parse(dr["idMetodo"].ToString());
                            apiDTO.Metodo = dr["metodo"].ToString();
                        }
                        else
                        {
                            apiDTO.IdMetodo = 0;
                            apiDTO.Metodo = string.Empty;
                        }

                        apiDTO.Corpo = string.Empty;
                        // ToString on a NULL column (DBNull) gives an empty string, never null, so
                        // this branch is always taken and a NULL corpo ends up as empty text.
                        if (dr["corpo"].ToString() != null)
                        {
                            apiDTO.Corpo = dr["corpo"].ToString();
                        }

                        apiDTO.IsConstroiCorpo = bool.Parse(dr["isConstroiCorpo"].ToString());

                        apiDTO.Ordem = 0;
                        if (dr["ordem"].ToString() != null)
                        {
                            apiDTO.Ordem = short.Parse(dr["ordem"].ToString());
                        }

                        apiDTO.IsAtivo = bool.Parse(dr["isAtivo"].ToString());
                    }
                }

                txtIdApiCad.Text = apiDTO.IdApi.ToString();
                txtNomeApiCad.Text = apiDTO.Nome;
                txtEndPointApiCad.Text = apiDTO.EndPoint;

                txtOrdemApiCad.Text = apiDTO.Ordem.ToString();

                txtCorpoApiCad.Text = string.Empty;

                if (apiDTO.Corpo != null)
                {
                    txtCorpoApiCad.Text = apiDTO.Corpo.ToString();
                }

                // The method combo is matched by text. No match leaves index 0, set by
                // limparGrbApiCad.
                for (int i = 0; i < cbMetodoApiCad.Items.Count; i++)
                {
                    if (cbMetodoApiCad.Items[i].ToString() == apiDTO.Metodo)
                    {
                        cbMetodoApiCad.SelectedIndex = i;
                        break;
                    }
                }

                // IsAtivo is nullable, since buildApiGrid assigns a bool? to it. Its three states
                // map to indexes 0, 1 and 2.
                cbIsAtivoApiCad.SelectedIndex = 0;
                if (apiDTO.IsAtivo == true)
                {
                    cbIsAtivoApiCad.SelectedIndex = 1;
                }
                if (apiDTO.IsAtivo == false)
                {
                    cbIsAtivoApiCad.SelectedIndex = 2;
                }

                // Anything other than true selects Não at index 2; unlike IsAtivo, the blank item
                // is never chosen here.
                if (apiDTO.IsConstroiCorpo == true)
                {
                    cbIsConstroiCorpo.SelectedIndex = 1;
                }
                else
                {
                    cbIsConstroiCorpo.SelectedIndex = 2;
                }

                // Loading an API also fills the header and parameter editors and their counts.
                apiHeaderLoad(_idApi);
                apiParameterLoad(_idApi);
            }
        }

        public void limparGrbApiCad()
        {
            // Resets the API panel to blank and locked. SelectedIndex 0 picks each combo's blank
            // item, so the combos must already hold items, or setting the index throws
            // ArgumentOutOfRangeException.
            txtIdApiCad.Text = string.Empty;
            txtIdApiCad.Enabled = false;

            txtNomeApiCad.Text = string.Empty;
            txtEndPointApiCad.Text = string.Empty;
            cbMetodoApiCad.SelectedIndex = 0;
            cbIsAtivoApiCad.SelectedIndex = 0;
            cbIsConstroiCorpo.SelectedIndex = 0;
            txtOrdemApiCad.Text = string.Empty;
            txtCorpoApiCad.Text = string.Empty;

            // Desabilita o grupo 
            txtNomeApiCad.Enabled = false;
            txtEndPointApiCad.Enabled = false;
            cbMetodoApiCad.Enabled = false;
            cbIsAtivoApiCad.Enabled = false;
            cbIsConstroiCorpo.Enabled = false;
            txtOrdemApiCad.Enabled = false;
            txtCorpoApiCad.Enabled = false;
            btnNovaApiCad.Enabled = false;
            btnGravaApiCad.Enabled = false;

            limparGrbParameter();
            limparGrbHeader();

        }

        public void limparGrbHeader()
        {
            //Limpa os campos do  grb do Header
            txtNomeHeader.Text = string.Empty;
            txtConteudoHeader.Text = string.Empty;
            txtIdApiHeader.Text = string.Empty;
            // desativa os campos de edição e ação do Header
            txtNomeHeader.Enabled = false;
            txtConteudoHeader.Enabled = false;
            btnApiHeaderAnterior.Enabled = false;
            btnApiHeaderExcluir.Enabled = false;
            btnApiHeaderGravar.Enabled = false;
            btnApiHeaderNovo.Enabled = false;
            btnApiHeaderPosterior.Enabled = false;
        }

        public void limparGrbParameter()
        {
            //Limpa os campos do  grb do Parameter
            cbContentType.Text   = string.Empty;
            txtNomeParameter.Text = string.Empty;
            txtConteudoParameter.Text = string.Empty;
            txtIdApiParameter.Text = string.Empty;
            // desativa os campos de edição e ação do Parameter
            cbContentType.Enabled = false;
            txtNomeParameter.Enabled = false;
            txtConteudoParameter.Enabled = false;
            btnApiParameterAnterior.Enabled = false;
            btnApiParameterExcluir.Enabled = false;
            btnApiParameterGravar.Enabled = false;
            btnApiParameterNovo.Enabled = false;
            btnApiParameterPosterior.Enabled = false;
        }

        public void apiPreparAddOrEdit(char _action)
        {
            // Only 'A' or 'a' means add; any other character edits the loaded API. An add clears
            // the header and parameter editors through limparGrbApiCad. An edit keeps the loaded
            // values and unlocks those editors.
            if (_action.ToString().ToUpper() == "A")
            {
                limparGrbApiCad();
                // A new API starts as "Ativa". An edited one keeps the flag that apiLoad set.
                cbIsAtivoApiCad.SelectedIndex = 1;
            }
            else
            {
                ApiParameterEdit();
                ApiHeaderEdit();
            }

            grbApiCad.Enabled = true;
            grbHeader.Enabled = true;
            grbParameter.Enabled = true;
            txtNomeApiCad.Enabled = true;
            txtEndPointApiCad.Enabled = true;
            cbMetodoApiCad.Enabled = true;
            cbIsAtivoApiCad.Enabled = true;
            cbIsConstroiCorpo.Enabled = true;
            txtOrdemApiCad.Enabled = true;
            txtCorpoApiCad.Enabled = true;
            btnNovaApiCad.Enabled = true;
            btnGravaApiCad.Enabled = true;
            btnApiHeaderGravar.Enabled = true;
            btnApiHeaderNovo.Enabled = true;
            // Header delete is enabled only when a header is loaded, while parameter delete is
            // always enabled here.
            btnApiHeaderExcluir.Enabled = false;
            btnApiParameterGravar.Enabled = true;
            btnApiParameterNovo.Enabled = true;
            btnApiParameterExcluir.Enabled = true;
            if (txtIdApiHeader.Text != string.Empty)
            {
                btnApiHeaderExcluir.Enabled = true;
            }

            txtNomeApiCad.Focus();
        }

        public void apiSave(UInt16 _idApi)
        {
            string stringConnection = txtStringConexao.Text;
            int ApiQtde = 0;

            ApiDTO apiDTO = new ApiDTO();
            ApiBLL apiBLL = new ApiBLL();

            apiDTO.IdApi = _idApi;
            apiDTO.Nome = txtNomeApiCad.Text.ToString();

            // The loop starts at 1 to skip the blank item and stores the matching position as
            // IdMetodo. Blank or unmatched text leaves IdMetodo at the DTO's default.
            for (ushort i = 1; i < cbMetodoApiCad.Items.Count; i++)
            {
                if (cbMetodoApiCad.Items[i].ToString() == cbMetodoApiCad.Text.ToString())
                {
                    apiDTO.IdMetodo = i;
                    break;
                }
            }

            apiDTO.IsAtivo = false;
            // Only index 1 (Ativa) saves as active. The blank item and Inativa both save as
            // inactive, though btnGravaApiCad_Click already rejects the blank.
            if (cbIsAtivoApiCad.SelectedIndex == 1)
            {
                apiDTO.IsAtivo = true;
            }

            apiDTO.Ordem = 0;
            if (txtOrdemApiCad.Text.ToString() != string.Empty)
            {
                // txtOrdemApiCad_KeyPress lets only digits be typed. An empty box saves 0.
                apiDTO.Ordem = int.Parse(txtOrdemApiCad.Text.ToString());
            }

            apiDTO.IsConstroiCorpo = false;
            if(cbIsConstroiCorpo.SelectedIndex == 1)
            {
                apiDTO.IsConstroiCorpo = true;
            }

            apiDTO.Corpo = txtCorpoApiCad.Text.ToString();
            apiDTO.EndPoint = txtEndPointApiCad.Text.ToString();

            DataTable DTApiSave = apiBLL.apiSave(
                stringConnection,
                apiDTO);
            
            // Pega o ID da api cadastrada caso que seja uma inclusão
            if (DTApiSave != null && DTApiSave.Rows.Count > 0)
            {
                // The first returned row's idApi replaces the parameter, so after an insert the
                // reload below fetches the new record.
                _idApi = UInt16.Parse(DTApiSave.Rows[0]["idApi"].ToString());
            }

            DTApiSave.Rows.Clear();

            DTApiSave = apiBLL.ApiQtde(stringConnection);
            if (DTApiSave != null && DTApiSave.Rows.Count > 0)
            {
                foreach (DataRow dr in DTApiSave.Rows)
                {
                    ApiQtde = int.Parse(dr["apiQtde"].ToString());
                }
            }

            lblTotalApi.Text = ApiQtde.ToString();

            grbApiCad.Enabled = false;

            // buildApiGrid selects row 0, and its SelectionChanged loads that API. apiLoad runs
            // after it, so the panel ends on the saved API even when it is not the first row.
            // apiLoad also relocks the panel, so another edit needs a new confirmation.
            buildApiGrid();
            apiLoad(_idApi);
        }

        public void buildApiGrid()
        {
            string stringConnection = txtStringConexao.Text;
            bool? isAtivo = null;

            ApiDTO apiDTO = new ApiDTO();

            ApiBLL apiBLL = new ApiBLL();
            // Pega o método no ListBox para o fitro
            if (lbMetodo.SelectedItem != null)
            {
                MetodoDTO metodoDTO = (MetodoDTO)lbMetodo.SelectedItem;
                apiDTO.IdMetodo = metodoDTO.IdMetodo;

                if (apiDTO.IdMetodo == 0)
                {
                    apiDTO.IdMetodo = null;
                }
            }

            // Ativa gives true and Inativa gives false. Todas, or no radio checked, leaves null,
            // meaning no filter.
            if (rbApiIsAtivoTrue.Checked == true)
            {
                isAtivo = true;
            }

            if (rbApiIsAtivoFalse.Checked == true)
            {
                isAtivo = false;
            }

            apiDTO.IsAtivo = isAtivo;

            DataTable DTApi = apiBLL.apiSelectAll(stringConnection, apiDTO);

            dgvApi.Rows.Clear();

            if (_isUsuarioLogado == true)
            {
                if (DTApi != null && DTApi.Rows.Count > 0)
                {
                    foreach (DataRow dr in DTApi.Rows)
                    {
                        string isAtivo2;
                        
                        if (bool.Parse(dr["isAtivo"].ToString()) == true)
                        {
                            isAtivo2 = "Sim";
                        }
                        else
                        {
                            isAtivo2 = "Não";
                        }

                        dgvApi.Rows.Add(
                            dr["idApi"].ToString(),
                            dr["nome"].ToString(),
                            dr["metodo"].ToString(),
                            isAtivo2,
                            dr["endpoint"].ToString()
                            );
                    }
                    // Row 0 is selected after filling, which raises SelectionChanged and loads
                    // that API into the panel. An empty result selects nothing.
                    dgvApi.Rows[0].Selected = true;
                }

                dgvApi.Update();
                dgvApi.Refresh();
            }
        }

        private void apiHeaderLoad(UInt16 _idApi)
        {
            int ApiHeaderQtde = 0;

            string stringConnection = txtStringConexao.Text;

            // Locks the API panel and the header editor and clears the header fields before
            // loading.
            grbApiCad.Enabled = false;
            grbHeader.Enabled = false;
            limparGrbHeader();

            {
                ApiHeaderDTO apiHeaderDTO = new ApiHeaderDTO();

                apiHeaderDTO.IdApi = _idApi;

                ApiHeaderBLL apiHeaderBLL = new ApiHeaderBLL();

                DataTable DTApiHeader = apiHeaderBLL.apiHeaderSelectAll(stringConnection, apiHeaderDTO);

                if (DTApiHeader != null && DTApiHeader.Rows.Count > 0)
                {
                    // Only the last returned header ends up in the fields; the others are reached
                    // with the header arrows.
                    foreach (DataRow dr in DTApiHeader.Rows)
                    {
                        apiHeaderDTO.IdApiHeader = short.Parse(dr["idApiHeader"].ToString());
                        apiHeaderDTO.IdApi = _idApi;
                        apiHeaderDTO.HeaderName = dr["headerName"].ToString();
                        apiHeaderDTO.HeaderValue = dr["headerValue"].ToString();
                    }

                    txtIdApiHeader.Text = apiHeaderDTO.IdApiHeader.HasValue ? apiHeaderDTO.IdApiHeader.ToString() : string.Empty;
                    txtNomeHeader.Text = apiHeaderDTO.HeaderName.ToString();
                    txtConteudoHeader.Text = apiHeaderDTO.HeaderValue.ToString();
                    txtIdApiHeader.Text = apiHeaderDTO.IdApiHeader.ToString();


                    DTApiHeader.Rows.Clear();

                    // The count is the first column of the first row returned by ApiHeaderQtde,
                    // read only when at least one header exists. With none, the title shows 0.
                    DTApiHeader = apiHeaderBLL.ApiHeaderQtde(stringConnection, _idApi);

                    if (DTApiHeader != null && DTApiHeader.Rows.Count > 0)
                    {
                        ApiHeaderQtde = int.Parse(DTApiHeader.Rows[0][0].ToString());
                    }



                }
            }
            // Example: an API with 3 headers gets the title "Header(s) Api (3)".
            grbHeader.Text = "Header(s) Api (" + ApiHeaderQtde.ToString() + ")";
        }

        public void grbHeaderRefresh(int _idApi)
        {
            // The title pairs each row's Linha value with the total, and the last row fills both
            // the fields and the title. Example: a total of 3 and a last row with Linha 3 give
            // "Header(s) Api (3 / 3)". The fields change only for a logged-in user.
            int ApiHeaderQtde = 0;
            string stringConnection = txtStringConexao.Text;

            ApiHeaderDTO apiHeaderDTO = new ApiHeaderDTO();
            apiHeaderDTO.IdApi = _idApi;
            ApiHeaderBLL apiHeaderBLL = new ApiHeaderBLL();
            DataTable DTApiHeader = apiHeaderBLL.ApiHeaderQtde(stringConnection, _idApi);

            if (DTApiHeader != null && DTApiHeader.Rows.Count > 0)
            {
                foreach (DataRow dr in DTApiHeader.Rows)
                {
                    ApiHeaderQtde = short.Parse(dr["apiHeaderQtde"].ToString());
                }
            }

            DTApiHeader.Rows.Clear();

            DTApiHeader = apiHeaderBLL.apiHeaderSelectAll(stringConnection, apiHeaderDTO);

            if (_isUsuarioLogado == true)
            {
                if (DTApiHeader != null && DTApiHeader.Rows.Count > 0)
                {
                    foreach (DataRow dr in DTApiHeader.Rows)
                    {
                        grbHeader.Text = "Header(s) Api (" + dr["Linha"].ToString() + " / " + ApiHeaderQtde.ToString() + ")";
                        txtNomeHeader.Text = dr["headerName"].ToString();
                        txtConteudoHeader.Text = dr["headerValue"].ToString();
                        txtIdApiHeader.Text = dr["idApiHeader"].ToString();
                    }
                }
            }
        }

        public void ApiHeaderEdit()
        {
            // Unlocks every header control. apiPreparAddOrEdit then sets delete according to
            // whether a header id is loaded.
            txtNomeHeader.Enabled = true;
            txtConteudoHeader.Enabled = true;
            btnApiHeaderAnterior.Enabled = true;
            btnApiHeaderExcluir.Enabled = true;
            btnApiHeaderGravar.Enabled = true;
            btnApiHeaderNovo.Enabled = true;
            btnApiHeaderPosterior.Enabled = true;
        }

        public void ApiParameterEdit()
        {
            cbContentType.Enabled = true;
            txtNomeParameter.Enabled = true;
            txtConteudoParameter.Enabled = true;
            btnApiParameterAnterior.Enabled = true;
            btnApiParameterExcluir.Enabled = true;
            btnApiParameterGravar.Enabled = true;
            btnApiParameterNovo.Enabled = true;
            btnApiParameterPosterior.Enabled = true;
        }

        public void ApiHeaderSave()
        {
            int ApiHeaderQtde = 0;
            int idApiHeader = 0;
            int idApi = 0;

            string stringConnection = txtStringConexao.Text;
        
            ApiHeaderDTO apiHeaderDTO = new ApiHeaderDTO();
            ApiHeaderBLL apiHeaderBLL = new ApiHeaderBLL();

            // Requires a numeric API id. An empty header id box sends 0, which marks a new header
            // for apiHeaderSave. The ternaries keep empty text as an empty string.
            apiHeaderDTO.IdApi = int.Parse(txtIdApiCad.Text.ToString());
            apiHeaderDTO.IdApiHeader = (txtIdApiHeader.Text.ToString() != string.Empty) ? short.Parse(txtIdApiHeader.Text.ToString()) : 0;
            apiHeaderDTO.HeaderName = (txtNomeHeader.Text.ToString()==string.Empty)? string.Empty : txtNomeHeader.Text.ToString();
            apiHeaderDTO.HeaderValue = (txtConteudoHeader.Text.ToString() == string.Empty) ? string.Empty : txtConteudoHeader.Text.ToString();


            DataTable DTApiHeaderSave = apiHeaderBLL.apiHeaderSave(
                stringConnection,
                apiHeaderDTO);

            // The ids come from the returned row. With no row, both stay 0, the count query runs
            // for API 0, and the id box shows 0.
            if (DTApiHeaderSave != null && DTApiHeaderSave.Rows.Count > 0)
            {
                foreach (DataRow dr in DTApiHeaderSave.Rows)
                {
                    idApi = int.Parse(dr["idApi"].ToString());
                    idApiHeader = short.Parse(dr["idApiHeader"].ToString());
                }
            }

            DTApiHeaderSave.Rows.Clear();

            DTApiHeaderSave = apiHeaderBLL.ApiHeaderQtde(stringConnection, idApi);

            if(DTApiHeaderSave!= null && DTApiHeaderSave.Rows.Count > 0)
            {
                ApiHeaderQtde = short.Parse(DTApiHeaderSave.Rows[0][0].ToString());
            }
            
            
            // The title shows only the total, with no position. The id box takes the saved
            // header's id, so a later Gravar updates that header.
            grbHeader.Text = "Header(s) Api (" + ApiHeaderQtde.ToString() + ")";
            txtIdApiHeader.Text = idApiHeader.ToString();
        }

        private void ApiHeaderDelete(int _idApi, int _idApiHeader)
        {
            string stringConnection = txtStringConexao.Text;

            ApiHeaderBLL apiHeaderBLL = new ApiHeaderBLL();

            apiHeaderBLL.apiHeaderDelete(stringConnection, _idApi, _idApiHeader);

            // Apontar para o escoplho anterior ou na falta do anterio para o proximo
            // "<" é invertido na procedure para pegar o "anterior"
            headerNavega("<", _idApi, _idApiHeader);
        }

        private void headerNavega(string _sinal, int _idApi, int _idApiHeader)
        {
            string stringConnection = txtStringConexao.Text;

            ApiHeaderBLL apiHeaderBLL = new ApiHeaderBLL();

            // The step query takes the symbol, the API id and the current header id. An empty
            // result leaves the fields unchanged.
            DataTable DTApiHeader = apiHeaderBLL.apiHeaderSelectStep(stringConnection, _sinal, _idApi, _idApiHeader);

            if (DTApiHeader != null && DTApiHeader.Rows.Count > 0)
            {
                foreach (DataRow dr in DTApiHeader.Rows)
                {
                    txtIdApiHeader.Text = dr["idApiHeader"].ToString();
                    txtNomeHeader.Text = dr["headerName"].ToString();
                    txtConteudoHeader.Text = dr["headerValue"].ToString();
                }
            }
        }

        private void ctrlGrbAcao()
        {
            string stringConnection = txtStringConexao.Text.ToString();

            // The action panel, which holds the timer controls, opens only for a logged-in user.
            grbAcao.Enabled = false;

            // comenta se quer bloquear acesso as apis mesmo c/o cad de usuario liberado
            if (_isUsuarioLogado == true)
            {
                grbAcao.Enabled = true;
            }
        }

        private void ApiDemandaExecuta()
        {
            string stringConnection = txtStringConexao.Text.ToString();

            string logMessageLine = string.Empty;
            string logSeparador = "||";

            RetornoApiDemandaDTO retornoApiDemandaDTO = new RetornoApiDemandaDTO();
            RetornoApiDemandaBLL retornoApiDemandaBLL = new RetornoApiDemandaBLL();

            // Each row gets a new DTO in the loop, so fields that are only assigned when the column
            // is non-empty (ids, dates, ordem, flags, XML) never keep the previous row's value.
            ApiDemandaComunicaDTO apiDemandaComunicaDTO = new ApiDemandaComunicaDTO();
            ApiDemandaComunicaBLL apiDemandaComunicaBLL = new ApiDemandaComunicaBLL();
            
            // Fetches the rows for the arguments null, null and false. For each row it builds a
            // DTO, logs a CALL line, calls the API through ConsomeApi, saves the row back and logs
            // a RET line.
            DataTable DTApiDemandaComunica = apiDemandaComunicaBLL.ApiDemandaComunicaBLLSelectAll(
                stringConnection,
                null,
                null,
                false);

            if (DTApiDemandaComunica != null && DTApiDemandaComunica.Rows.Count > 0)
            {
                foreach (DataRow dr in DTApiDemandaComunica.Rows)
                {
                    apiDemandaComunicaDTO = new ApiDemandaComunicaDTO();
                    // The timestamp is taken once per row, before the call, so the CALL and RET
                    // lines share it even when the call takes time.
                    DateTime dataAvulsa = DateTime.Now;
                    string log1 = dataAvulsa.ToString("dd/MM/yyyy HH:mm:ss");

                    if (!string.IsNullOrEmpty(dr["IdApiDemandaComunica"].ToString()))
                    {
                        apiDemandaComunicaDTO.IdApiDemandaComunica = long.Parse(dr["idApiDemandaComunica"].ToString());
                    }

                    if (!string.IsNullOrEmpty(dr["idApi"].ToString()))
                    {
                        apiDemandaComunicaDTO.IdApi = int.Parse(dr["idApi"].ToString());
                    }

                    // Dates that do not parse are skipped and the DTO keeps its default, so a bad
                    // date does not throw.
                    if (!string.IsNullOrEmpty(dr["dataDemanda"].ToString()) && DateTime.TryParse(dr["dataDemanda"].ToString(), out DateTime dataDemanda))
                    {
                        apiDemandaComunicaDTO.DataDemanda = dataDemanda;
                    }

                    apiDemandaComunicaDTO.NomeApi = dr["nomeApi"].ToString();
                    
                    if (dr["idMetodo"].ToString() != string.Empty)
                    {
                        apiDemandaComunicaDTO.IdMetodo = short.Parse(dr["idMetodo"].ToString());
                    }

                    apiDemandaComunicaDTO.Metodo = dr["metodo"].ToString();
                    apiDemandaComunicaDTO.EndPoint = dr["endPoint"].ToString();
                    apiDemandaComunicaDTO.IsConstroiCorpo = bool.Parse(dr["isConstroiCorpo"].ToString());
                    apiDemandaComunicaDTO.Corpo = dr["corpo"].ToString();
                    
                    if (dr["ordem"].ToString() != string.Empty)
                    { 
                        apiDemandaComunicaDTO.Ordem = int.Parse(dr["ordem"].ToString());
                    }
                    apiDemandaComunicaDTO.Observacao = dr["observacao"].ToString();

                    if (dr["IsDemandaAtendida"].ToString() != string.Empty)
                    {
                        apiDemandaComunicaDTO.IsDemandaAtendida = bool.Parse(dr["isDemandaAtendida"].ToString());
                    }
                    apiDemandaComunicaDTO.CodigoRetorno = dr["codigoRetorno"].ToString();
                    apiDemandaComunicaDTO.CorpoRetorno = dr["corpoRetorno"].ToString();

                    if (!string.IsNullOrEmpty(dr["corpoRetornoXml"].ToString()))
                    {
                        // XDocument.Parse needs well-formed XML; non-empty text that is not XML
                        // throws here.
                        apiDemandaComunicaDTO.CorpoRetornoXml = System.Xml.Linq.XDocument.Parse(dr["corpoRetornoXml"].ToString());
                    }

                    if (dr["isProcessadoExterno"].ToString() != string.Empty)
                    {
                        apiDemandaComunicaDTO.IsProcessadoExterno = bool.Parse(dr["isProcessadoExterno"].ToString());
                    }

                    if (!string.IsNullOrEmpty(dr["DataProcessadoExterno"].ToString()) && DateTime.TryParse(dr["DataProcessadoExterno"].ToString(), out DateTime dataProcessadoExterno))
                    {
                        apiDemandaComunicaDTO.DataProcessadoExterno = dataProcessadoExterno;
                    }

                    // The columns have fixed widths: the id is padded with zeros to 3 digits, and
                    // the name and endpoint are padded and cut to 20 and 50 characters. Example:
                    // id 7 prints as "007", and a 25-character name keeps its first 20. PadLeft
                    // never shortens, so an id over 999 keeps all its digits.
                    logMessageLine = log1 + logSeparador + "CALL" + logSeparador;
                    logMessageLine = logMessageLine + apiDemandaComunicaDTO.IdApi.ToString().PadLeft(3,'0') + logSeparador;
                    logMessageLine = logMessageLine + apiDemandaComunicaDTO.NomeApi.PadRight(20).Substring(0, 20) + logSeparador;
                    logMessageLine = logMessageLine + apiDemandaComunicaDTO.EndPoint.PadRight(50).Substring(0, 50) + logSeparador;
                    txtLog.AppendText(Environment.NewLine + logMessageLine);
                    txtLog.ScrollToCaret();

                    retornoApiDemandaDTO = retornoApiDemandaBLL.ConsomeApi(stringConnection, apiDemandaComunicaDTO);

                    // Status is compared without regard to case through ToUpper. Only OK marks the
                    // demand as attended and copies the return code and bodies; any other status
                    // keeps the values read from the row.
                    if (retornoApiDemandaDTO.Status.ToUpper() == "OK")
                    {
                        apiDemandaComunicaDTO.IsDemandaAtendida = true;
                        apiDemandaComunicaDTO.CodigoRetorno = retornoApiDemandaDTO.Codigo;
                        apiDemandaComunicaDTO.CorpoRetorno = retornoApiDemandaDTO.CorpoRetorno;
                        apiDemandaComunicaDTO.CorpoRetornoXml = retornoApiDemandaDTO.CorpoRetornoXml;
                    }

                    // The row is saved after every call, whatever the status.
                    apiDemandaComunicaBLL.ApiDemandaComunicaSave(stringConnection, apiDemandaComunicaDTO);

                    logMessageLine = log1 + logSeparador + "RET." + logSeparador;
                    logMessageLine = logMessageLine + retornoApiDemandaDTO.Status + logSeparador;
                    // The RET line holds the status and the full return body, not truncated. A
                    // blank line after it separates one demand from the next.
                    logMessageLine = logMessageLine + retornoApiDemandaDTO.CorpoRetorno + logSeparador;
                    txtLog.AppendText(Environment.NewLine + logMessageLine   );
                    txtLog.AppendText(Environment.NewLine);
                    txtLog.ScrollToCaret();

                }
            }
        }

        #endregion

        private void grbApiCad_Enter(object sender, EventArgs e)
        {

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Handler of the parameter "<" button. It requires a loaded API id and starts from
            // parameter id 1 when the box is empty.
            string sinal = "<";
            int idApi = int.Parse(txtIdApiCad.Text);
            int apiParameter = 1;

            if (txtIdApiParameter.Text.ToString() != string.Empty)
            {
               apiParameter = short.Parse(txtIdApiParameter.Text.ToString());
            }

            parameterNavega(sinal, idApi, apiParameter);

        }

        private void btnApiParameterPosterior_Click(object sender, EventArgs e)
        {
            string sinal = ">";
            int idApi = int.Parse(txtIdApiCad.Text);
            int apiParameter = 1;

            if (txtIdApiParameter.Text.ToString() != string.Empty)
            {
               apiParameter = short.Parse(txtIdApiParameter.Text.ToString());
            }

            parameterNavega(sinal, idApi, apiParameter);
        }

        private void btnApiParameterNovo_Click(object sender, EventArgs e)
        {
            int novo = 1;

            // Se os campos tiverem preenchidos, confirma a alteração
            if (cbContentType.Text.Trim() != string.Empty || txtNomeParameter.Text.Trim() != string.Empty)
            {
                // Only an unsaved parameter with a content type or name filled asks before being
                // discarded. The value box alone does not trigger the question.
                if (txtIdApiParameter.Text == string.Empty && MessageBox.Show("Abandona o parametro da api?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    novo = 0;
                }
            }
            // Alocar os campos para o novo registro
            if (novo > 0)
            {
                txtIdApiParameter.Text = string.Empty;
                cbContentType.Text = string.Empty;
                txtNomeParameter.Text = string.Empty;
                txtConteudoParameter.Text = string.Empty;
                // Focus moves to the content type combo. Its KeyPress handler discards typing, so
                // the type is chosen from the list.
                cbContentType.Focus();
            }
        }

        private void parameterNavega(string _sinal, int _idApi, int _apiParameter)
        {
            string stringConnection = txtStringConexao.Text;

            ApiParameterBLL apiParameterBLL = new ApiParameterBLL();

            // Same step query pattern as headerNavega, applied to parameters. An empty result
            // leaves the fields as they are.
            DataTable DTApiHeader = apiParameterBLL.apiParameterSelectStep(stringConnection, _sinal, _idApi, _apiParameter);

            if (DTApiHeader != null && DTApiHeader.Rows.Count > 0)
            {
                foreach (DataRow dr in DTApiHeader.Rows)
                {
                    cbContentType.Text          = dr["contentType"].ToString();
                    txtIdApiParameter.Text      = dr["idApiParameter"].ToString();
                    txtNomeParameter.Text       = dr["ParameterName"].ToString();
                    txtConteudoParameter.Text   = dr["ParameterValue"].ToString();
                       
                }
            }
        }


        private void btnApiParameterGravar_Click(object sender, EventArgs e)
        {
            if (txtIdApiCad.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Api inválida - Verifique", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // A new parameter needs content type, name and value. An existing one is saved as the
            // fields stand.
            if (txtIdApiParameter.Text == string.Empty)
            {
                if (cbContentType.Text == string.Empty || txtNomeParameter.Text == string.Empty || txtConteudoParameter.Text == string.Empty)
                {
                    return;
                }
            }

            if (MessageBox.Show("Grava parameter da api?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ApiParameterSave();
            }
        }

        public void ApiParameterSave()
        {
            int ApiParameterQtde = 0;
            int idApiParameter = 0;
            int idApi = 0;

            string stringConnection = txtStringConexao.Text;

            ApiParameterDTO apiParameterDTO = new ApiParameterDTO();
            ApiParameterBLL apiParameterBLL = new ApiParameterBLL();

            apiParameterDTO.IdApi = int.Parse(txtIdApiCad.Text.ToString());
            // Same flow as ApiHeaderSave: 0 marks a new parameter, the returned row supplies the
            // ids, and the count updates the title.
            apiParameterDTO.IdApiParameter = (txtIdApiParameter.Text.ToString() != string.Empty) ? short.Parse(txtIdApiParameter.Text.ToString()) : 0;
            apiParameterDTO.ContentType = (cbContentType.Text.ToString() == string.Empty) ? string.Empty : cbContentType.Text.ToString();
            apiParameterDTO.ParameterName = (txtNomeParameter.Text.ToString() == string.Empty) ? string.Empty : txtNomeParameter.Text.ToString();
            apiParameterDTO.ParameterValue = (txtConteudoParameter.Text.ToString() == string.Empty) ? string.Empty : txtConteudoParameter.Text.ToString();

            DataTable DTApiParameterSave = apiParameterBLL.apiParameterSave(
                stringConnection,
                apiParameterDTO);

            if (DTApiParameterSave != null && DTApiParameterSave.Rows.Count > 0)
            {
                foreach (DataRow dr in DTApiParameterSave.Rows)
                {
                    idApi = int.Parse(dr["idApi"].ToString());
                    idApiParameter = short.Parse(dr["idApiParameter"].ToString());
                }
            }

            DTApiParameterSave.Rows.Clear();

            DTApiParameterSave = apiParameterBLL.ApiParameterQtde(stringConnection, idApi);

            if (DTApiParameterSave != null && DTApiParameterSave.Rows.Count > 0)
            {
                ApiParameterQtde = short.Parse(DTApiParameterSave.Rows[0][0].ToString());
            }


            grbParameter.Text = "Parameter(s) Api (" + ApiParameterQtde.ToString() + ")";
            txtIdApiParameter.Text = idApiParameter.ToString();
        }

        private void btnApiParameterExcluir_Click(object sender, EventArgs e)
        {
            if (txtIdApiCad.Text.Trim() == string.Empty)
            {
                return;
            }

            if (MessageBox.Show("Exclui parâmetro da api?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                int idApi = int.Parse(txtIdApiCad.Text.ToString());
                // The parameter id must be numeric. ApiParameterDelete then moves to a
                // neighbouring parameter, and grbApiRefresh reselects this API in the grid.
                int idApiParameter = short.Parse(txtIdApiParameter.Text.ToString());
                ApiParameterDelete(idApi, idApiParameter);
                grbApiRefresh(idApi);
            }
        }

        private void ApiParameterDelete(int _idApi, int _idApiParameter)
        {
            string stringConnection = txtStringConexao.Text;

            ApiParameterBLL apiParameterBLL = new ApiParameterBLL();

            apiParameterBLL.apiParameterDelete(stringConnection, _idApi, _idApiParameter);

            // Apontar para o escoplho anterior ou na falta do anterio para o proximo
            // "<" é invertido na procedure para pegar o "anterior"
            parameterNavega("<", _idApi, _idApiParameter);
        }

        private void apiParameterLoad(UInt16 _idApi)
        {
            int ApiParameterQtde = 0;

            string stringConnection = txtStringConexao.Text;

            grbApiCad.Enabled = false;
            grbParameter.Enabled = false;
            limparGrbParameter();

            {
                ApiParameterDTO apiParameterDTO = new ApiParameterDTO();

                apiParameterDTO.IdApi = _idApi;

                ApiParameterBLL apiParameterBLL = new ApiParameterBLL();

                DataTable DTApiParameter = apiParameterBLL.apiParameterSelectAll(stringConnection, apiParameterDTO);

                if (DTApiParameter != null && DTApiParameter.Rows.Count > 0)
                {
                    // Only the last returned parameter is shown; the others are reached with the
                    // parameter arrows.
                    foreach (DataRow dr in DTApiParameter.Rows)
                    {
                        apiParameterDTO.IdApiParameter = short.Parse(dr["idApiParameter"].ToString());
                        apiParameterDTO.IdApi = _idApi;
                        apiParameterDTO.ContentType = dr["contentType"].ToString();
                        apiParameterDTO.ParameterName = dr["ParameterName"].ToString();
                        apiParameterDTO.ParameterValue = dr["ParameterValue"].ToString();

                    }

              

                    // Text is set first, so a type not in the list still shows. FindString then
                    // selects the first item that begins with the text, ignoring case. Example:
                    // "application/json" selects index 0, and "text" would select "text/html".
                    cbContentType.Text = apiParameterDTO.ContentType;
                    int index = cbContentType.FindString(apiParameterDTO.ContentType);
                    if (index != -1)
                    {
                        cbContentType.SelectedIndex = index;
                    }

                    txtIdApiParameter.Text = apiParameterDTO.IdApiParameter.HasValue ? apiParameterDTO.IdApiParameter.ToString() : string.Empty;
                    txtNomeParameter.Text = apiParameterDTO.ParameterName;
                    txtConteudoParameter.Text = apiParameterDTO.ParameterValue;
                    txtIdApiParameter.Text = apiParameterDTO.IdApiParameter.ToString();


                    DTApiParameter.Rows.Clear();

                    DTApiParameter = apiParameterBLL.ApiParameterQtde(stringConnection,_idApi);
                    if (DTApiParameter != null && DTApiParameter.Rows.Count > 0)
                    {
                        ApiParameterQtde = int.Parse(DTApiParameter.Rows[0][0].ToString());
                    }






                }
            }
            grbParameter.Text = "Parameter(s) Api (" + ApiParameterQtde.ToString() + ")";
        }

        private void cbContentType_KeyPress(object sender, KeyPressEventArgs e)
        {
            //  desativa o keypress
            e.Handled = true;
        }

        private void tbcMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // btnLimpar is shown only on the Ação tab, where it clears the log.
            btnLimpar.Enabled = false;
            btnLimpar.Visible = false;

            if (tbcMain.SelectedTab == tbpAcao)
            {
                btnLimpar.Enabled = true;
                btnLimpar.Visible = true;
            }
        }

        private void btnLimpar_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Apaga conteúdo da execução do GAPIs (Log)?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Only the on-screen log is cleared; saved demand rows are not touched.
                txtLog.Text = string.Empty;
            }
        }

        private void dgvApi_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
