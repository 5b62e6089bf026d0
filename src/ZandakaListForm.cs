/*
 * Shows the balance list for the selected claim month as a DataTable from ZandakaDataAdapter. It
 * reloads when the form loads, the month changes, a detail form saves, or an import covers the
 * shown month. Double-clicking a row opens or activates a MeisaiForm for that patient and month.
 * That form's MeisaiChanging event lets this form update later months' balances on the detail
 * form's connection, and MeisaiChanged triggers the reload. Remarks edited in the grid are saved
 * immediately in their own transaction. Closing this form also closes the detail forms.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TORVELIA.JALREMEX.QK8Seikyu4.common;
using TORVELIA.JALREMEX.QK8Seikyu4.Controls;
using TORVELIA.JALREMEX.QK8Seikyu4.Data;
using TORVELIA.JALREMEX.QK8Seikyu4.Meisai;

namespace TORVELIA.JALREMEX.QK8Seikyu4
{
    /// <summary>
    /// 残高一覧画面。請求年月の利用者ごとの前月残高・請求額・入金額・差引残高を表示する。
    /// </summary>
    public partial class ZandakaListForm : FormWithCloseButton
    {
        /// <summary>
        /// 初期化。
        /// </summary>
        public ZandakaListForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 選択中の請求年月の残高一覧を読み込む。
        /// </summary>
        private void LoadData()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // DataSource is replaced only if GetDataTable returns, so after a failed load the
                // grid keeps showing the last month that loaded.
                dgvList.DataSource = new ZandakaDataAdapter().GetDataTable(claimYM.Value);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError("残高一覧の読み込み中にエラーが発生しました。\r\n" + ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 画面ロード時のイベント。当月の残高一覧を表示する。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">未使用。</param>
        private void ZandakaListForm_Load(object sender, EventArgs e)
        {
            // The first load uses the month picker's initial value.
            LoadData();
        }

        /// <summary>
        /// 請求年月が変更された時のイベント。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">未使用。</param>
        private void claimYM_ValueChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// 行のダブルクリックで明細画面を開く。入金額の列では入金明細を、それ以外では請求明細を表示する。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">ダブルクリックされたセル。</param>
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
                return;

            // The grid is bound to a DataTable, so each bound item is a DataRowView. A DBNull
            // patient_id would make the int cast throw.
            var row = (DataRowView)dgvList.Rows[e.RowIndex].DataBoundItem;
            bool existing;
            MeisaiForm form = MeisaiForm.OpenForm(new MeisaiFormKey((int)row["patient_id"], row["patient_name"] as string, claimYM.Value), out existing);
            // An already open form is only brought forward; its type and handlers stay as they
            // were, so handlers are attached once per form.
            if (existing)
            {
                form.Activate();
                return;
            }

            // The payment column opens payment details; any other column, including remarks, opens
            // claim details.
            form.MeisaiType = (e.ColumnIndex == cNyukin.Index) ? MeisaiType.Nyukin : MeisaiType.Seikyu;
            form.MeisaiChanging += meisaiForm_MeisaiChanging;
            form.MeisaiChanged += meisaiForm_MeisaiChanged;
            form.Show();
        }

        /// <summary>
        /// 明細の登録中（明細画面のトランザクション内）に、以降の月の残高も更新する。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">明細画面のDBと、変更された残高のキー。</param>
        private void meisaiForm_MeisaiChanging(object sender, MeisaiChangingEventArgs e)
        {
            // Uses the detail form's FB connection rather than a new one, so the balance updates
            // commit or roll back together with the detail changes.
            ZandakaDataAdapter.UpdateZandakaRecordsContinuously(e.FB, e.Key);
        }

        /// <summary>
        /// 明細の登録後に一覧を読み込み直す。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">未使用。</param>
        private void meisaiForm_MeisaiChanged(object sender, MeisaiChangedEventArgs e)
        {
            // The whole month is reloaded, not just the changed row.
            LoadData();
        }

        /// <summary>
        /// 備考の編集終了時に、備考を保存する。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">編集されたセル。</param>
        private void dgvList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only the remarks column is editable; the other columns are ReadOnly and are also
            // skipped here.
            if (e.RowIndex < 0 || e.ColumnIndex != cRemarks.Index)
                return;

            var row = (DataRowView)dgvList.Rows[e.RowIndex].DataBoundItem;
            // The key pairs the displayed month with the row's patient, so the remark is stored
            // for that month only.
            var key = new ZandakaRecordKey(claimYM.Value, (int)row["patient_id"]);
            using (FBClient fb = DB.GetFB())
            {
                try
                {
                    fb.BeginTransaction();
                    // Convert.ToString turns a null or DBNull cell value into an empty string.
                    ZandakaDataAdapter.UpdateZandakaRemarks(fb, key, Convert.ToString(dgvList[e.ColumnIndex, e.RowIndex].Value));
                    fb.Commit();
                }
                catch (Exception ex)
                {
                    // After a rollback the grid still shows the edited text, because the list is
                    // not reloaded.
                    fb.Rollback();
                    MessageBoxEx.ShowError("備考の保存中にエラーが発生しました。\r\n" + ex.Message);
                }
            }
        }

        /// <summary>
        /// btnImport のクリックでのイベント。給管鳥データ取り込み画面を開く。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">未使用。</param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            var form = new ImportJALREMEXDataForm();
            // The import form starts on the month shown here.
            form.TargetClaimYM = claimYM.Value;
            form.Imported += importForm_Imported;
            form.ShowAndHideOwner(this);
        }

        /// <summary>
        /// 表示中の請求年月のデータが取り込まれたら一覧を読み込み直す。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">取り込んだ請求年月。</param>
        private void importForm_Imported(object sender, ImportJALREMEXDataForm.ImportJALREMEXDataEventArgs e)
        {
            // Only an import for the displayed month reloads the list; other months load when they
            // are selected.
            if (e.ClaimDate == claimYM.Value)
            {
                LoadData();
            }
        }

        /// <summary>
        /// Excel保存に使う出力クラスを設定する。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">未使用。</param>
        private void btnExcelSave_FileSaveClassRequired(object sender, EventArgs e)
        {
            // A new ClosedXML-based saver bound to the grid is supplied each time the button asks
            // for one.
            btnExcelSave.saver = new ClosedXMLExcelSaveClass(dgvList);
        }

        /// <summary>
        /// 画面を閉じた時に、開いている明細画面も閉じる。
        /// </summary>
        /// <param name="sender">未使用。</param>
        /// <param name="e">未使用。</param>
        private void ZandakaListForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            MeisaiForm.CloseMeisaiForms();
        }
    }
}
