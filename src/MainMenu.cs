/*
 * Main menu that opens the balance list and the settings screen, enabling the balance list button
 * only while the current database check is OK. On load it opens settings if nothing has been saved
 * yet. Otherwise it checks the current database on the UI thread and starts DBCheckWorker to check
 * the previous database in the background. The checkRequired flag, guarded by lock(this), makes a
 * request that arrives while the worker is busy trigger one more pass, either inside DoWork's loop
 * or by a restart from RunWorkerCompleted. Progress reports refresh the buttons, and completion
 * shows any errors in the status label.
 */
using TORVELIA.JALREMEX.QK8Seikyu4.Controls;
using TORVELIA.JALREMEX.QK8Seikyu4.QKProperties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TORVELIA.JALREMEX.QK8Seikyu4
{
    /// <summary>
    /// 処理メニュー画面。
    /// </summary>
    public partial class MainMenu : FormWithCloseButton
    {
        /// <summary>
        /// 初期化。
        /// </summary>
        public MainMenu() {
            InitializeComponent();
            // Keeps the inherited close button above the controls added by the designer.
            CloseButton.BringToFront();

            String version = Program.GetVersionString();
            // The version is appended to the designer title, e.g. title Menu and version 1.2 give
            // Menu (v1.2).
            this.Text = string.Format("{0} (v{1})", this.Text, version);
        }

        #region Event Handlers

        /// <summary>
        /// btnZandaka のクリックでのイベント。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">未使用。</param>
        private void btnZandaka_Click(Object sender, EventArgs e) {
            var form = new ZandakaListForm();
            form.ShowAndHideOwner(this);
        }

        /// <summary>
        /// btnSetting のクリックでのイベント。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">未使用。</param>
        private void btnSetting_Click(Object sender, EventArgs e) {
            OpenSettingForm();
        }

        /// <summary>
        /// 設定画面を開く。
        /// </summary>
        private void OpenSettingForm() {
            var form = new JALREMEXSettingForm();
            // Subscribing before showing lets saves and table creation in the settings form
            // refresh this menu's buttons immediately.
            form.SettingChanged += form_SettingChanged;
            form.ShowAndHideOwner(this);
        }

        /// <summary>
        /// 設定が変更された時のイベント。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">未使用。</param>
        private void form_SettingChanged(Object sender, EventArgs e) {
            // Only button states and the label are refreshed; no new background check is started
            // here.
            SetButtonEnable();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// 接続情報の再チェックが必要かどうか。
        /// </summary>
        private Boolean checkRequired;

        /// <summary>
        /// 画面ロード時のイベント。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">未使用。</param>
        private void MainMenu_Load(Object sender, EventArgs e) {
            CloseButton.BringToFront();
            SetErrMsg("");

            // When settings were never saved, the settings form opens and buttons are set from
            // whatever status DBStatus already holds, without starting the background check.
            if (!QKProperties.QKSeikyuProperties.Default.Saved) {
                // 初期保存がされていない場合
                common.MessageBoxEx.ShowInfo("初期設定画面を開きます。");
                OpenSettingForm();
                SetButtonEnable();
            }
            else {
                // 保存がされた後
                CheckDBSettings();
            }
        }

        /// <summary>
        /// 本線データベースの接続情報をチェックする。<br/>
        /// チェック状態はDBStatusクラスから通知する。
        /// </summary>
        private void CheckDBSettings() {
            // Buttons are first set from the existing status, then the label shows that a check is
            // under way.
            SetButtonEnable();
            SetErrMsg("接続設定確認中...");

            // Nowチェック中の状態取得
            common.DBStatus.CheckDBCurrSetting();

            // チェック中じゃなければバックグラウンドで旧ツールの接続情報確認開始
            // チェック中だったらチェック実施フラグを立てて終了
            if (DBCheckWorker.IsBusy) {
                // If the worker is already running, the flag asks it for another pass instead of
                // starting a second run.
                lock (this) {
                    this.checkRequired = true;
                }
            }
            // The worker is started only when idle, because RunWorkerAsync on a busy
            // BackgroundWorker throws InvalidOperationException.
            if (!DBCheckWorker.IsBusy) {
                DBCheckWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// 本線データベースの接続情報をチェックするバックグラウンド処理。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">未使用。</param>
        private void DBCheckWorker_DoWork(Object sender, DoWorkEventArgs e) {
            // チェック実施フラグが立っていなければ終了。
            while (true) {
                // The flag is cleared before each pass, so a request made during the pass sets it
                // again and causes one more loop.
                lock (this) {
                    this.checkRequired = false;
                }

                // 50 and 100 bracket the previous database check. ProgressChanged handles them on
                // the UI thread, where the label and buttons can be touched.
                DBCheckWorker.ReportProgress(50);
                common.DBStatus.CheckDBPrevSetting();
                DBCheckWorker.ReportProgress(100);

                // The loop ends only when no new request arrived during the pass just finished.
                lock (this) {
                    if (!this.checkRequired) break;
                }
            }
        }
        /// <summary>
        /// 本線データベースの接続情報をチェックするバックグラウンド処理終了時の処理。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">未使用。</param>
        private void DBCheckWorker_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e) {            
            // ループを抜けた後に立ったチェック実施フラグは、ここで再チェックする
            lock (this) {
                // Returning here postpones the error display until the restarted run completes.
                // IsBusy is already false at this point, so the restart does not throw.
                if (this.checkRequired) {
                    DBCheckWorker.RunWorkerAsync();
                    return;
                }
            }
            var errors = new System.Collections.Generic.List<string>();
            // Any current-database status other than OK is reported.
            if (common.DBStatus.DBCurrStatus.CheckingStatus != common.DBStatus.CheckingStatusEnum.OK)
                errors.Add(String.Format("{0}:{1}", common.QKNPGInfo.Cur.ProgramName, common.DBStatus.DBCurrStatus.ErrorMessage));
            // The previous database is reported unless its status is OK or Disabled, so Disabled
            // is not shown as an error.
            if (common.DBStatus.DBPrevStatus.CheckingStatus != common.DBStatus.CheckingStatusEnum.OK && common.DBStatus.DBPrevStatus.CheckingStatus != common.DBStatus.CheckingStatusEnum.Disabled)
                errors.Add(String.Format("{0}:{1}", common.QKNPGInfo.Old.ProgramName, common.DBStatus.DBPrevStatus.ErrorMessage));

            // errMessageにエラーメッセージがあったらエラー表示、なかったらエラー非表示。
            if (errors != null && errors.Count > 0) {
                // Each entry is program name and message joined by a colon, one per line; e.g.
                // both databases failing gives two lines.
                SetErrMsg(String.Join("\r\n", errors.ToArray()));
            }
            else {
                // Null clears the label, because a Label shows null Text as empty.
                SetErrMsg(null);
            }
        }
        /// <summary>
        /// 本線データベースの接続情報をチェックするバックグラウンド処理で進捗状態が変更された時の処理。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">未使用。</param>
        private void DBCheckWorker_ProgressChanged(Object sender, ProgressChangedEventArgs e) {
            if (e.ProgressPercentage == 0) {
                SetErrMsg(common.QKNPGInfo.Cur.ProgramName + " 接続設定確認中...");
            }
            // At 50 the previous database check is starting, so the label names the old program
            // and the buttons are set from the current database's status.
            if (e.ProgressPercentage == 50) {
                SetErrMsg(common.QKNPGInfo.Old.ProgramName + " 接続設定確認中...");
                SetButtonEnable();
            }
            // At 100 only the buttons are updated; the final message is set in RunWorkerCompleted.
            if (e.ProgressPercentage == 100) {
                SetButtonEnable();
            }
        }

        /// <summary>
        /// コントロールの活性・非活性状態を変更する。
        /// </summary>
        private void SetButtonEnable() {
            // 残高一覧表示ボタン
            Boolean accountListBtnEnabled = (common.DBStatus.DBCurrStatus.CheckingStatus == common.DBStatus.CheckingStatusEnum.OK);
            // The previous database's status never affects this button; only an OK current
            // database enables it.
            btnZandaka.Enabled = accountListBtnEnabled;

            // エラーメッセージ取得用
            var prevDBStatus = common.DBStatus.DBPrevStatus.CheckingStatus;
            var dbstatus = common.DBStatus.DBCurrStatus.CheckingStatus;

            // エラーメッセージ表示＆ボタン非活性
            Boolean errorExists = (
                dbstatus == common.DBStatus.CheckingStatusEnum.NowChecking ||
                dbstatus == common.DBStatus.CheckingStatusEnum.NoInfo ||
                prevDBStatus == common.DBStatus.CheckingStatusEnum.NowChecking ||
                prevDBStatus == common.DBStatus.CheckingStatusEnum.NoInfo
            );
            // NowChecking or NoInfo on either database takes priority, so the label can say
            // checking even while the balance button is enabled.
            if (errorExists) {
                // 接続確認中の表示
                SetErrMsg("接続設定確認中...");
            }
            else if (accountListBtnEnabled) {
                // 接続OKで本線tables登録済みで請求入金額管理旧ツールの情報がなくとも請求入金額管理本線ツール残高一覧を表示する。
                SetErrMsg("");
            }
            else {
                // 接続確認NGの表示
                switch (dbstatus) {
                    // Only NG gets a specific message. ConnectionAvailable separates a reachable
                    // database lacking the tool's tables from a failed connection. Any other
                    // status leaves the label unchanged.
                    case common.DBStatus.CheckingStatusEnum.NG:
                        SetErrMsg(common.DBStatus.DBCurrStatus.ConnectionAvailable ? "給管鳥データベースに請求入金額管理ツール用テーブルがありません。" : "給管鳥データベースに接続できません。");
                        break;
                }
            }
        }

        /// <summary>
        /// ステータスラベルの表示メッセージを更新する。
        /// </summary>
        /// <param name="control">未使用。</param>
        /// <param name="msg">表示メッセージ。</param>
        private void SetErrMsg(System.Windows.Forms.Control control, String msg) {
            // The message always goes to DBStatusLabel, whatever control is passed.
            DBStatusLabel.Text = msg;
        }
        /// <summary>
        /// ステータスラベルの表示メッセージを更新する。
        /// </summary>
        /// <param name="msg">表示メッセージ。</param>
        private void SetErrMsg(String msg) {
            SetErrMsg(btnSetting, msg);
        }
        #endregion
    }
}
