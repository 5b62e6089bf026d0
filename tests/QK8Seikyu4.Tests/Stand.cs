/*
 * Shared helpers used by every test class. They point the application's settings at the two
 * database files under DataFolder, create or reset the tool tables, and run queries on the current
 * database. They also read private fields and call non-public methods by reflection, drive grid
 * edits, wait on the message loop, and close forms between tests. Fresh is the usual start: it
 * calls UseSettings, creates the tool tables if missing, then reloads the old tool's data. These
 * helpers change static state (QKSeikyuProperties.Default, DB connection settings, open forms),
 * which is why the assembly attribute turns off parallel test runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TORVELIA.JALREMEX.QK8Seikyu4;
using TORVELIA.JALREMEX.QK8Seikyu4.common;
using TORVELIA.JALREMEX.QK8Seikyu4.Data;
using TORVELIA.JALREMEX.QK8Seikyu4.Import;
using TORVELIA.JALREMEX.QK8Seikyu4.Meisai;
using TORVELIA.JALREMEX.QK8Seikyu4.QKProperties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QK8Seikyu4.Tests
{
    /// <summary>
    /// テストの足場：給管鳥データベースの代替（stubs/qkan/create-databases.sh が作る）への設定、
    /// ツール用テーブルの準備、メッセージボックスへの応答、画面の部品の取り出し。
    /// </summary>
    static class Stand
    {
        /// <summary>
        /// The QKAN_STUB_DATA environment variable overrides the fixed folder. Each version has a
        /// folder "qkan" + version, so DatabasePath(8) is DataFolder/qkan8/QKAN.FDB.
        /// </summary>
        public static readonly string DataFolder =
            Environment.GetEnvironmentVariable("QKAN_STUB_DATA") ?? "/var/lib/firebird/3.0/data/qkan-stub";

        public static string DatabasePath(int version)
        {
            return Path.Combine(DataFolder, "qkan" + version, "QKAN.FDB");
        }

        public static string PropertyXml(int version)
        {
            return Path.Combine(DataFolder, "qkan" + version, "property.xml");
        }

        public static string TempFile(string extension)
        {
            // The "N" format gives 32 hex digits with no hyphens, so each call returns a new name.
            // Nothing here deletes the files.
            return Path.Combine(Path.GetTempPath(), "qk8seikyu4-test-" + Guid.NewGuid().ToString("N") + extension);
        }

        /// <summary>
        /// 起動時と同じく設定ファイルを読み込み、両データベースをこのマシンの代替に向けて保存する。
        /// </summary>
        public static string UseSettings(string currPath = null, string prevPath = null)
        {
            // Each call writes a new settings file and then loads it through DB.ReadXMLConfig, so
            // later DB.GetFB and DB.GetFBPrev calls use these paths.
            string file = TempFile(".xml");
            QKSeikyuProperties.Default = new QKSeikyuProperties(file);
            // A test can pass another currPath, for example the Ver.7 file, to make the Ver.8
            // setting point at a database without tool tables.
            PointAt(QKSeikyuProperties.Default.CurrDBConfig, currPath ?? DatabasePath(8));
            PointAt(QKSeikyuProperties.Default.PrevDBConfig, prevPath ?? DatabasePath(7));
            QKSeikyuProperties.Default.Save();
            DB.ReadXMLConfig(QKSeikyuProperties.Default);
            return file;
        }

        private static void PointAt(QKNDBConfig config, string path)
        {
            // Only the server and path are set. The port, user and password keep whatever the new
            // properties object holds.
            config.Server = "localhost";
            config.Path = path;
        }

        /// <summary>
        /// ツール用テーブルがなければ作り、旧ツールのデータ（Ver.7の代替）を取り込み直した状態にする。
        /// （取り込みは既存のデータを削除してから行う）
        /// </summary>
        public static void Fresh()
        {
            UseSettings();
            using (FBClient fb = DB.GetFB())
            {
                var creator = new DBObjectsCreator(fb);
                // Tables are created only when missing, and the Assert fails the test if creation
                // reports false.
                if (!creator.CheckTablesExistance())
                    Assert.True(creator.CreateTables(false));
            }
            // No answers are given, so every message box during the import is closed with OK.
            Dialogs.Answer(() => new ImportOldVersionData(DB.GetFBPrev(), DB.GetFB()).ClearAllAndImportAll());
        }

        public static void DropToolTables()
        {
            using (FBClient fb = DB.GetFB())
            {
                foreach (var table in new[] { "zandaka", "seikyu", "nyukin" })
                {
                    // Each drop has its own try block, so a missing table does not stop the other
                    // drops. Errors are ignored.
                    try { fb.ExecuteNonQuery("DROP TABLE " + table); }
                    catch (Exception) { }
                }
            }
        }

        public static DataTable Query(string sql)
        {
            using (FBClient fb = DB.GetFB())
            {
                return fb.GetDataTable(sql);
            }
        }

        /// <summary>請求年月の残高一覧（ZandakaDataAdapter）</summary>
        public static DataTable ListOf(int year, int month)
        {
            return new ZandakaDataAdapter().GetDataTable(new DateTime(year, month, 1));
        }

        /// <summary>残高一覧（ZandakaDataAdapter）の、利用者コードの行</summary>
        public static DataRow Balance(DataTable list, string patientCode)
        {
            // Returns null when no row has the code, and throws if more than one does.
            return list.Select(string.Format("patient_code = '{0}'", patientCode)).SingleOrDefault();
        }

        /// <summary>前月残高・請求額・入金額・差引残高を "zenzan/seikyu/nyukin/zandaka" の形で返す。</summary>
        public static string Amounts(DataRow row)
        {
            // The values are joined in a fixed order. A DBNull value becomes an empty string
            // through Convert.ToString.
            return string.Join("/", new[] { "zenzan", "seikyu", "nyukin", "zandaka" }.Select(c => Convert.ToString(row[c])));
        }

        public static T Field<T>(object owner, string name)
        {
            // Walks up the base types because GetField does not return private fields declared on
            // a base class. Throws MissingFieldException if no type in the chain has the field.
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>protected などのメソッドを呼ぶ（ボタンの SaveFile、コントロールの OnClick など）。</summary>
        public static object Call(object owner, Type declaringType, string name, params object[] args)
        {
            // The overload is chosen by the runtime types of args, so each argument must have the
            // exact parameter type.
            var method = declaringType.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
                null, args.Select(a => a.GetType()).ToArray(), null);
            return method.Invoke(owner, args);
        }

        /// <summary>グリッドで、利用者コードの行の番号</summary>
        public static int RowIndex(DataGridView grid, string patientCode)
        {
            // Single throws if the patient code is missing or appears in more than one row.
            return grid.Rows.Cast<DataGridViewRow>()
                .Single(r => (string)((DataRowView)r.DataBoundItem)["patient_code"] == patientCode).Index;
        }

        public static void DoubleClick(DataGridView grid, int columnIndex, int rowIndex)
        {
            // Calling the protected handler raises CellDoubleClick as a mouse double-click would.
            Call(grid, typeof(DataGridView), "OnCellDoubleClick", new DataGridViewCellEventArgs(columnIndex, rowIndex));
        }

        /// <summary>セルを編集して確定する（利用者の入力と同じ経路）。</summary>
        public static void Edit(DataGridView grid, int columnIndex, int rowIndex, string text)
        {
            grid.CurrentCell = grid[columnIndex, rowIndex];
            // BeginEdit(true) selects the whole cell text, and EndEdit sends the new text through
            // the cell's own parsing, as typing would.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        public static void WaitUntil(Func<bool> done)
        {
            // Polls up to 500 times at 20 ms, about 10 seconds. DoEvents lets work posted to the
            // UI thread, such as a BackgroundWorker's completion, run. The method returns even if
            // done never becomes true.
            for (int i = 0; i < 500 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
        }

        /// <summary>開いている画面をすべて閉じる（後から開いたものから）。</summary>
        public static void CloseForms()
        {
            // The list is copied first because closing a form removes it from OpenForms during the
            // loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
            {
                form.Close();
            }
            MeisaiForm.CloseMeisaiForms();
            Application.DoEvents();
        }
    }

    /// <summary>
    /// 処理中に表示されるモーダルな画面（メッセージボックスなど）に、指定した順で答えて閉じる。
    /// </summary>
    static class Dialogs
    {
        /// <summary>
        /// While action runs, a WinForms timer ticks every 50 ms on the same thread, whenever a
        /// modal loop such as ShowDialog pumps messages. Each modal form not seen before has its
        /// message recorded (its private msgbox_text field if it has one, otherwise its title). It
        /// then gets the next queued answer, or OK once the queue is empty. The answered set stops
        /// a closing form from being recorded twice.
        /// </summary>
        public static List<string> Answer(Action action, params DialogResult[] answers)
        {
            var messages = new List<string>();
            var answered = new HashSet<Form>();
            var queue = new Queue<DialogResult>(answers);
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !answered.Contains(f)).ToList())
                    {
                        answered.Add(form);
                        var text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        messages.Add(text != null ? (string)text.GetValue(form) : form.Text);
                        form.DialogResult = queue.Count > 0 ? queue.Dequeue() : DialogResult.OK;
                    }
                };
                timer.Start();
                // action runs on this thread, so ticks happen only while it pumps messages.
                // Disposing the timer afterwards stops further answers.
                action();
            }
            return messages;
        }
    }
}
