/*
 * Makes a check box column commit each check change immediately: it listens to its grid's
 * CurrentCellDirtyStateChanged and calls CommitEdit when the dirty cell is in this column. Without
 * this, a clicked check box stays in edit mode and its value only reaches the cell when the
 * current cell moves. Checked and unchecked are stored as 1 and 0, and the default width is 40.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Controls
{
    /// <summary>
    /// チェック状態の変更を即時に確定するチェックボックス列
    /// </summary>
    public class DataGridViewCheckBoxExColumn : DataGridViewCheckBoxColumn
    {
        #region Fields

        private const int defaultWidth = 40;

        /// <summary>
        /// CurrentCellDirtyStateChanged を登録したDataGridView
        /// </summary>
        private DataGridView handledGrid;

        #endregion

        #region インスタンス化

        /// <summary>
        /// 特殊処理付きコンストラクタ
        /// </summary>
        public DataGridViewCheckBoxExColumn()
        {
            this.CellTemplate = new DataGridViewCheckBoxExCell();
            // Bound data receives the integers 1 and 0 instead of true and false.
            TrueValue = 1;
            FalseValue = 0;
            Width = defaultWidth;
        }

        #endregion

        #region Properties

        /// <summary>
        /// 幅を取得、設定
        /// </summary>
        [DefaultValue(defaultWidth)]
        public new int Width
        {
            get { return base.Width; }
            set { base.Width = value; }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// DataGridViewChanged変更された後に発生する
        /// </summary>
        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            // handledGrid keeps the previous grid, because DataGridView already refers to the new
            // one here; unsubscribing first stops a moved or removed column from leaving a handler
            // behind on the old grid.
            if (handledGrid != null) handledGrid.CurrentCellDirtyStateChanged -= DataGridView_CurrentCellDirtyStateChanged;
            handledGrid = DataGridView;
            if (DataGridView != null) DataGridView.CurrentCellDirtyStateChanged += new EventHandler(DataGridView_CurrentCellDirtyStateChanged);
        }

        void DataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            // Every column of this type subscribes separately, so each one commits only when the
            // current cell belongs to it.
            if (dgv != null && dgv.CurrentCell.OwningColumn == this)
                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        #endregion
    }
}
