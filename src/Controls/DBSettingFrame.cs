/*
 * A user control for one database's connection settings (server, port, database path, user name
 * and password), which moves them between its text boxes and a QKNDBConfig object. SetInfo sets
 * the wording for the frame caption and the two explanatory labels, and also for the file dialog;
 * until then the wording comes from QKNPGInfo.Cur. Values come in through ReadFrom, or from a
 * settings XML chosen with the import button, which goes through ImportPropertyXML. WriteTo copies
 * the edited text back. No field is checked here; each is passed on as a plain string.
 */
using System;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using TORVELIA.JALREMEX.QK8Seikyu4.common;
using TORVELIA.JALREMEX.QK8Seikyu4.QKProperties;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Controls
{
    /// <summary>
    /// 給管鳥のデータベース1つ分の接続設定を入力する枠。
    /// </summary>
    public partial class DBSettingFrame : UserControl
    {
        /// <summary>
        /// 給管鳥の文言情報。
        /// </summary>
        private QKNPGInfo info = QKNPGInfo.Cur;

        /// <summary>
        /// 初期化。
        /// </summary>
        public DBSettingFrame()
        {
            // InitializeComponent must run first, because SetInfo, ReadFrom and the import all
            // write to the controls it creates.
            InitializeComponent();
        }

        /// <summary>
        /// 対象の給管鳥の文言を枠と説明文に表示する。
        /// </summary>
        /// <param name="info">給管鳥の文言情報。</param>
        public void SetInfo(QKNPGInfo info)
        {
            // The info is kept so the dialog built later in btnImportXML_Click uses the same
            // program name and file name as the captions set here.
            this.info = info;
            this.grpDB.Text = info.GetFrameText();
            this.lblDBSetting.Text = info.GetDBSettingExplanationText();
            this.lblSettingFile.Text = info.GetSettingFileExplanationText();
        }

        /// <summary>
        /// 接続設定を入力欄に表示する。
        /// </summary>
        /// <param name="config">データベース接続情報。</param>
        public void ReadFrom(QKNDBConfig config)
        {
            this.txtServer.Text = config.Server;
            // Port is text in both directions, so a non-numeric entry reaches the config
            // unchanged.
            this.txtPort.Text = config.Port;
            this.txtPath.Text = config.Path;
            this.txtUserName.Text = config.UserName;
            this.txtPassword.Text = config.Password;
        }

        /// <summary>
        /// 入力欄の内容を接続設定に反映する。
        /// </summary>
        /// <param name="config">データベース接続情報。</param>
        public void WriteTo(QKNDBConfig config)
        {
            config.Server = this.txtServer.Text;
            config.Port = this.txtPort.Text;
            config.Path = this.txtPath.Text;
            config.UserName = this.txtUserName.Text;
            config.Password = this.txtPassword.Text;
        }

        /// <summary>
        /// 給管鳥の設定ファイル(property.xml)のデータベース設定を入力欄に表示する。
        /// </summary>
        /// <param name="fileName">設定ファイル名。</param>
        public void ImportPropertyXML(string fileName)
        {
            // If DB.ImportPropertyXML throws, none of the boxes has been touched yet and the
            // exception goes to the caller. On success all five boxes are overwritten, but no
            // config changes until WriteTo is called.
            FbConnectionStringBuilder builder = DB.ImportPropertyXML(fileName);
            this.txtServer.Text = builder.DataSource;
            // The builder's port is numeric, so it is turned into text for the box.
            this.txtPort.Text = builder.Port.ToString();
            this.txtPath.Text = builder.Database;
            this.txtUserName.Text = builder.UserID;
            this.txtPassword.Text = builder.Password;
        }

        /// <summary>
        /// btnImportXML のクリックでのイベント。設定ファイルを選んで読み込む。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">未使用。</param>
        private void btnImportXML_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog whether or not a file is picked.
            using (var ofd = new OpenFileDialog())
            {
                ofd.Title = string.Format("{0}の設定ファイルを開く", this.info.ProgramName);
                ofd.FileName = this.info.SettingFileName;
                // The filter has two entries. The first uses the settings file name both as its
                // label and as its pattern, so it lists only files with exactly that name; the
                // second lists any .xml file.
                ofd.Filter = string.Format("{0}の設定ファイル ({1})|{1}|XMLファイル (*.xml)|*.xml", this.info.ProgramName, this.info.SettingFileName);
                // Cancelling leaves all fields as they were.
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    this.ImportPropertyXML(ofd.FileName);
                }
            }
        }
    }
}
