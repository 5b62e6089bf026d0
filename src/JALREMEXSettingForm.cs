/*
 * Lets the user edit and save the connection settings shown in frameCurr and framePrev, create the
 * tool's tables in the current database, and import data from the older tool. Saving writes both
 * frames into the stored settings and persists them. It then reloads the DB configuration and
 * rechecks connection status before raising SettingChanged. Table creation also rechecks the
 * current database status and raises the event, so a subscriber such as MainMenu can refresh its
 * buttons. The import runs on the UI thread and reports progress through ProgressChanged to the
 * progress bar and label.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TORVELIA.JALREMEX.QK8Seikyu4.common;
using TORVELIA.JALREMEX.QK8Seikyu4.Controls;
using TORVELIA.JALREMEX.QK8Seikyu4.Data;
using TORVELIA.JALREMEX.QK8Seikyu4.Import;
using TORVELIA.JALREMEX.QK8Seikyu4.QKProperties;

namespace TORVELIA.JALREMEX.QK8Seikyu4
{
    /// <summary>
    /// 設定画面。給管鳥Ver.8・Ver.7のデータベース接続設定、テーブル作成、旧ツールのデータ取り込みを行う。
    /// </summary>
    public partial class JALREMEXSettingForm : FormWithCloseButton
    {
        /// <summary>
        /// 設定（またはデータベースの状態）が変更された時に発生するイベント。
        /// </summary>
        public event EventHandler SettingChanged;

        /// <summary>
        /// 初期化。保存されている接続設定を表示する。
        /// </summary>
        public JALREMEXSettingForm()
        {
            InitializeComponent();

            // Each frame is tied to one program's info, frameCurr to the current version and
            // framePrev to the old one, and the matching saved config is then loaded into it.
            frameCurr.SetInfo(QKNPGInfo.Cur);
            framePrev.SetInfo(QKNPGInfo.Old);
            frameCurr.ReadFrom(QKSeikyuProperties.Default.CurrDBConfig);
            framePrev.ReadFrom(QKSeikyuProperties.Default.PrevDBConfig);
        }

        /// <summary>
        /// SettingChanged イベントを発生させる。
        /// </summary>
        protected void OnSettingChanged()
        {
            // A null check is needed because invoking an event with no subscribers would throw
            // NullReferenceException.
            if (SettingChanged != null)
            {
                SettingChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// btnSave のクリックでのイベント。接続設定を保存し、データベースを確認する。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">未使用。</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Both frames are written and saved inside one try. If any step throws, the error
                // is shown and the method returns, so the DB config is not reloaded and
                // SettingChanged is not raised.
                frameCurr.WriteTo(QKSeikyuProperties.Default.CurrDBConfig);
                framePrev.WriteTo(QKSeikyuProperties.Default.PrevDBConfig);
                QKSeikyuProperties.Default.Save();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError("設定の保存に失敗しました。\r\n" + ex.Message);
                return;
            }

            // Reloading comes before the status check and the event comes after it, so handlers
            // that read DBStatus see the result of this check.
            DB.ReadXMLConfig(QKSeikyuProperties.Default);
            DBStatus.CheckDBSettings();
            OnSettingChanged();
            MessageBoxEx.ShowInfo("設定を保存しました。");
        }

        /// <summary>
        /// btnCreateTables のクリックでのイベント。給管鳥Ver.8のデータベースに請求入金額管理ツール用テーブルを作成する。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">未使用。</param>
        private void btnCreateTables_Click(object sender, EventArgs e)
        {
            try
            {
                // The using block disposes the connection even when the method returns early
                // because the user declined recreation.
                using (FBClient fb = DB.GetFB())
                {
                    var creator = new DBObjectsCreator(fb);
                    // True means the tables already exist. That value is passed to CreateTables as
                    // the recreate flag, so existing tables are recreated only after the user
                    // answers Yes.
                    bool recreate = creator.CheckTablesExistance();
                    if (recreate && MessageBoxEx.ShowConfirmYesNo(
                        "請求入金額管理ツール用テーブルはすでに存在します。\r\n" +
                        "再作成すると、登録済みのデータはすべて失われます。再作成しますか？") != DialogResult.Yes)
                    {
                        return;
                    }

                    // The handler is attached after the confirmation, so each failing table
                    // reports its own message during CreateTables. The returned bool then picks
                    // the summary message.
                    creator.OnError += creator_OnError;
                    if (creator.CreateTables(recreate))
                        MessageBoxEx.ShowInfo("テーブルを作成しました。");
                    else
                        MessageBoxEx.ShowError("テーブルの作成に失敗しました。");
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError("テーブルの作成中にエラーが発生しました。\r\n" + ex.Message);
            }

            // The recheck and event run after success, failure or an exception. They do not run
            // when the user declines recreation, because that path returns from inside the using.
            DBStatus.CheckDBCurrSetting();
            OnSettingChanged();
        }

        /// <summary>
        /// テーブル作成中のエラーを表示する。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">エラーの発生したテーブルとエラー。</param>
        private void creator_OnError(object sender, DBObjectsCreator.DBObjectEventArgs<DBObjectInfoWithError> e)
        {
            // Shows the table name on the first line and the exception message on the second.
            MessageBoxEx.ShowError(string.Format("{0}\r\n{1}", e.dbObjectInfo.Info.TableName, e.dbObjectInfo.Exception.Message));
        }

        /// <summary>
        /// btnImportOld のクリックでのイベント。旧請求入金額管理ツールのデータを取り込む。
        /// 完了・エラーのメッセージは取り込み処理が表示する。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">未使用。</param>
        private void btnImportOld_Click(object sender, EventArgs e)
        {
            // {0} is the old version's long name and {1} the current version's, matching the
            // direction of the import.
            var message = string.Format(
                "{0}の旧請求入金額管理ツールのデータを取り込みます。\r\n" +
                "{1}の請求入金額管理ツール用テーブルのデータは、すべて置き換えられます。よろしいですか？",
                QKNPGInfo.Old.LongName, QKNPGInfo.Cur.LongName);
            if (MessageBoxEx.ShowConfirmYesNo(message) != DialogResult.Yes)
            {
                return;
            }

            // Connections are passed as previous then current, in the same order as in the
            // confirmation message.
            var importer = new ImportOldVersionData(DB.GetFBPrev(), DB.GetFB());
            importer.ProgressChanged += importer_ProgressChanged;
            // The import blocks the UI thread, so the wait cursor stays until it returns. The
            // finally block restores the cursor even after an exception.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                importer.ClearAllAndImportAll();
            }
            catch (Exception ex)
            {
                // An exception that escapes the importer is shown only in the progress label, not
                // in a dialog.
                lblProgress.Text = ex.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 取り込みの進捗を表示する。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">進捗率とメッセージ。</param>
        private void importer_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The percentage goes straight into the bar, so it must lie within the bar's
            // Minimum..Maximum or setting Value throws ArgumentOutOfRangeException.
            progressBar.Value = e.ProgressPercentage;
            // A UserState that is not a string becomes null through as, which leaves the label
            // empty.
            lblProgress.Text = e.UserState as string;
            // Because the import blocks the UI thread, the status strip is repainted explicitly so
            // the bar and label change while it runs.
            statusStrip1.Refresh();
        }
    }
}
